/*
 * Holds one demo project's configuration as literals and either pushes it into shared stores or
 * returns it as fresh lists. ReadProjProp adds the project properties and then runs calendar,
 * holiday and date-range steps on the given SQL connection, in a fixed order, before uploading.
 * ReadCurrentProperty fills CurrPropertys and then serializes it. Each Read* list method builds a
 * new list per call, and its codes refer to one another: line-style codes, selection-set field
 * values and the sample task reuse the same identifiers. Every method catches and discards all
 * exceptions, so callers never see a failure.
 */
using System.Collections.Generic;

namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        /// <summary>
        /// Works through a fixed sequence on one connection: add properties, build calendar days
        /// for a span, apply holidays, add full ranges, initialise a global value, then upload
        /// calendar days and holidays. Later steps run only if every earlier one returned, because
        /// any exception jumps straight to the catch.
        /// </summary>
        public static void ReadProjProp(Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            // The empty catch swallows any exception from any step, so the method returns normally
            // with the steps before the failure already done and the rest skipped.
            try
            {
                // Values are stored as strings even when numeric; PrjLen "20000" equals the 0 to
                // 20000 span and CRLength of the sample task in ReadDPRRoad_CW_111.
                ProjectPropertys.AddRange(new List<DrareRel.ProjectProperty> 
                {
                new DrareRel.ProjectProperty("PrjName","Demo Project"),
                new DrareRel.ProjectProperty("PrjDesc","Demo Project By PelbeLia PTM"),
                new DrareRel.ProjectProperty("PrjLen","20000"),
                new DrareRel.ProjectProperty("PrjCost","1000000000"),
                new DrareRel.ProjectProperty("MinInt","10")
                }, DBConn);
                
//Calendar calculation
                CalenderDays.CalCalenderDays(DBConn, CalenderDays.DotToDBDate("15.08.2022"), CalenderDays.DotToDBDate("31.12.2023"));

                // Runs after CalCalenderDays, so it acts on a calendar that has already been built
                // for the span passed just above.
                CalenderDays.ApplyHolidays(DBConn);
                // xAddFullRange is called here and again below with the same connection and no
                // change to its arguments in between.
                DateRanges.xAddFullRange(DBConn);

                DateRanges.xAddFullRange(DBConn);

                // Runs after the property entries above have been added and before either upload,
                // with gCur.WFID3 as its only argument.
                ProjectPropertys.xInitialiseGlobalVariable(gCur.WFID3);
                // The two uploads come last, so they happen only after the calendar, holiday,
                // range and initialise steps have all returned without throwing.
                CalenderDays.UpLoad(DBConn);
                Holidays.UpLoad(DBConn);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads eleven fixed name/value pairs into CurrPropertys, passing true as the second
        /// argument, then serializes the collection; exceptions are swallowed.
        /// </summary>
        public static void ReadCurrentProperty()
        {
            try
            {
                // Several values reuse codes from the other lists: CurItemID "111104101" is a
                // group-101 line code in ReadLineProp, CurItemSSID "102109" and CurPhaseSSID
                // "101101" are group-103 codes, and CurWFSSID "100001" equals the last argument of
                // every group-103 line entry.
                CurrPropertys.AddRange(new List<DrareRel.CurrProperty>
                {
                    new DrareRel.CurrProperty("CurPhPID","101101"),
                    new DrareRel.CurrProperty("CurPhaseSSID","101101"),
                    new DrareRel.CurrProperty("CurPhAID","102101"),
                    new DrareRel.CurrProperty("CurItemID","111104101"),
                    new DrareRel.CurrProperty("CurItemSSID","102109"),
                    new DrareRel.CurrProperty("CurWFID","102201101"),
                    new DrareRel.CurrProperty("CurWFSSID","100001"),
                    new DrareRel.CurrProperty("CurResID","101101"),
                    new DrareRel.CurrProperty("CurResSSID","103101"),
                    new DrareRel.CurrProperty("CurPhID","102101"),
                    new DrareRel.CurrProperty("CurReport","Work Done - Road")
                }, true);

                // Serialization follows AddRange, so the serialized state includes these entries;
                // if AddRange throws, this call is skipped.
                CurrPropertys.xBinSerialize();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns line-style entries as a new list on each call, or an empty list if building it
        /// throws. Every entry uses "SOLID", "LW_50" and 1; they differ only in group number, code,
        /// the negative integer and the final code.
        /// </summary>
        public static List<CQBClasses.LineProp> ReadLineProp()
        {
            try
            {
                // Entries are ordered by group (101, 103, 104, 105) and then by ascending code.
                // Groups 101 and 104 use nine-digit codes, groups 103 and 105 six-digit ones. The
                // final argument is shared within a group (100214 for 101, 100001 for 103, 100025
                // for 104) but differs on every group-105 entry, running 100240 to 100247. Some
                // group-105 entries also repeat the same negative value, for example -2697514
                // three times.
                return new List<CQBClasses.LineProp>
                {
                    new CQBClasses.LineProp(101,"111101101","SOLID","LW_50",1,-7282922,100214),
        new CQBClasses.LineProp(101,"111102101","SOLID","LW_50",1,-8211588,100214),
        new CQBClasses.LineProp(101,"111103101","SOLID","LW_50",1,-1830475,100214),
        new CQBClasses.LineProp(101,"111103102","SOLID","LW_50",1,-4438929,100214),
        new CQBClasses.LineProp(101,"111103103","SOLID","LW_50",1,-8506849,100214),
        new CQBClasses.LineProp(101,"111104101","SOLID","LW_50",1,-15972783,100214),
        new CQBClasses.LineProp(101,"111104102","SOLID","LW_50",1,-8096641,100214),
        new CQBClasses.LineProp(101,"111105103","SOLID","LW_50",1,-16151260,100214),
        new CQBClasses.LineProp(101,"111105105","SOLID","LW_50",1,-14085906,100214),
        new CQBClasses.LineProp(101,"201101101","SOLID","LW_50",1,-3659934,100214),
        new CQBClasses.LineProp(101,"201101102","SOLID","LW_50",1,-16707930,100214),
        new CQBClasses.LineProp(101,"201101103","SOLID","LW_50",1,-13110054,100214),
        new CQBClasses.LineProp(101,"201101104","SOLID","LW_50",1,-15644398,100214),
        new CQBClasses.LineProp(101,"201101105","SOLID","LW_50",1,-9215589,100214),
        new CQBClasses.LineProp(101,"201101106","SOLID","LW_50",1,-13111988,100214),
        new CQBClasses.LineProp(101,"201101107","SOLID","LW_50",1,-7751159,100214),
        new CQBClasses.LineProp(101,"201101108","SOLID","LW_50",1,-5155293,100214),
        new CQBClasses.LineProp(101,"201101109","SOLID","LW_50",1,-13645610,100214),
        new CQBClasses.LineProp(101,"201101110","SOLID","LW_50",1,-15438164,100214),
        new CQBClasses.LineProp(101,"201101111","SOLID","LW_50",1,-11891473,100214),
        new CQBClasses.LineProp(101,"201101112","SOLID","LW_50",1,-9585842,100214),
        new CQBClasses.LineProp(101,"202101101","SOLID","LW_50",1,-14874240,100214),
        new CQBClasses.LineProp(101,"202101102","SOLID","LW_50",1,-8533433,100214),
        new CQBClasses.LineProp(101,"202101103","SOLID","LW_50",1,-1959483,100214),
        new CQBClasses.LineProp(101,"202101104","SOLID","LW_50",1,-2278700,100214),
        new CQBClasses.LineProp(101,"202101105","SOLID","LW_50",1,-6986070,100214),
        new CQBClasses.LineProp(101,"202101106","SOLID","LW_50",1,-4530792,100214),
        new CQBClasses.LineProp(101,"202101107","SOLID","LW_50",1,-1304369,100214),
        new CQBClasses.LineProp(101,"202101108","SOLID","LW_50",1,-12595131,100214),
        new CQBClasses.LineProp(101,"202101109","SOLID","LW_50",1,-3202169,100214),
        new CQBClasses.LineProp(101,"202101110","SOLID","LW_50",1,-13711940,100214),
        new CQBClasses.LineProp(101,"202101111","SOLID","LW_50",1,-14612571,100214),
        new CQBClasses.LineProp(101,"202101112","SOLID","LW_50",1,-11658524,100214),
        new CQBClasses.LineProp(101,"202101113","SOLID","LW_50",1,-3469842,100214),
        new CQBClasses.LineProp(101,"202101114","SOLID","LW_50",1,-4076226,100214),
        new CQBClasses.LineProp(101,"202101115","SOLID","LW_50",1,-6443615,100214),
        new CQBClasses.LineProp(101,"202101116","SOLID","LW_50",1,-10661746,100214),
        new CQBClasses.LineProp(101,"202102101","SOLID","LW_50",1,-16613879,100214),
        new CQBClasses.LineProp(101,"202102102","SOLID","LW_50",1,-16609362,100214),
        new CQBClasses.LineProp(101,"202102103","SOLID","LW_50",1,-10977372,100214),
        new CQBClasses.LineProp(101,"202102104","SOLID","LW_50",1,-8528585,100214),
        new CQBClasses.LineProp(101,"202102105","SOLID","LW_50",1,-12800857,100214),
        new CQBClasses.LineProp(101,"202102106","SOLID","LW_50",1,-4279214,100214),
        new CQBClasses.LineProp(101,"202102107","SOLID","LW_50",1,-16073420,100214),
        new CQBClasses.LineProp(101,"202102108","SOLID","LW_50",1,-13612980,100214),
        new CQBClasses.LineProp(101,"202102109","SOLID","LW_50",1,-3871024,100214),
        new CQBClasses.LineProp(101,"202102110","SOLID","LW_50",1,-5755831,100214),
        new CQBClasses.LineProp(101,"202102111","SOLID","LW_50",1,-7216768,100214),
        new CQBClasses.LineProp(101,"202102112","SOLID","LW_50",1,-4862300,100214),
        new CQBClasses.LineProp(101,"202102113","SOLID","LW_50",1,-8442825,100214),
        new CQBClasses.LineProp(101,"202102114","SOLID","LW_50",1,-15743097,100214),
        new CQBClasses.LineProp(101,"202102115","SOLID","LW_50",1,-16658628,100214),
        new CQBClasses.LineProp(101,"202102116","SOLID","LW_50",1,-5337249,100214),
        new CQBClasses.LineProp(101,"203101101","SOLID","LW_50",1,-12057830,100214),
        new CQBClasses.LineProp(101,"203101102","SOLID","LW_50",1,-1354606,100214),
        new CQBClasses.LineProp(101,"203101103","SOLID","LW_50",1,-10760137,100214),
        new CQBClasses.LineProp(101,"203101104","SOLID","LW_50",1,-4506465,100214),
        new CQBClasses.LineProp(101,"203101105","SOLID","LW_50",1,-2314413,100214),
        new CQBClasses.LineProp(101,"203101106","SOLID","LW_50",1,-10753030,100214),
        new CQBClasses.LineProp(101,"203101107","SOLID","LW_50",1,-4880931,100214),
        new CQBClasses.LineProp(101,"203101108","SOLID","LW_50",1,-16498552,100214),
        new CQBClasses.LineProp(101,"203101109","SOLID","LW_50",1,-14877964,100214),
        new CQBClasses.LineProp(101,"203101110","SOLID","LW_50",1,-5492873,100214),
        new CQBClasses.LineProp(101,"203101111","SOLID","LW_50",1,-15657121,100214),
        new CQBClasses.LineProp(101,"203101113","SOLID","LW_50",1,-9281494,100214),
        new CQBClasses.LineProp(101,"203101114","SOLID","LW_50",1,-13589106,100214),
        new CQBClasses.LineProp(101,"203101115","SOLID","LW_50",1,-1287172,100214),
        new CQBClasses.LineProp(101,"203101116","SOLID","LW_50",1,-9518354,100214),
        new CQBClasses.LineProp(101,"203101117","SOLID","LW_50",1,-6934247,100214),
        new CQBClasses.LineProp(101,"203101119","SOLID","LW_50",1,-13327133,100214),
        new CQBClasses.LineProp(101,"203101120","SOLID","LW_50",1,-12519669,100214),
        new CQBClasses.LineProp(101,"203101121","SOLID","LW_50",1,-8370751,100214),
        new CQBClasses.LineProp(101,"203101122","SOLID","LW_50",1,-7286695,100214),
        new CQBClasses.LineProp(101,"901101101","SOLID","LW_50",1,-15713736,100214),
        new CQBClasses.LineProp(101,"901101102","SOLID","LW_50",1,-5925856,100214),
        new CQBClasses.LineProp(101,"901101103","SOLID","LW_50",1,-16702879,100214),
        new CQBClasses.LineProp(101,"901101104","SOLID","LW_50",1,-12692011,100214),
        new CQBClasses.LineProp(101,"901101105","SOLID","LW_50",1,-599891,100214),
        new CQBClasses.LineProp(101,"902102101","SOLID","LW_50",1,-9105851,100214),
        new CQBClasses.LineProp(101,"902102102","SOLID","LW_50",1,-834462,100214),
        new CQBClasses.LineProp(101,"903101101","SOLID","LW_50",1,-16630595,100214),
        new CQBClasses.LineProp(101,"903101102","SOLID","LW_50",1,-5490894,100214),
        new CQBClasses.LineProp(101,"903101103","SOLID","LW_50",1,-6514425,100214),
        new CQBClasses.LineProp(101,"903101104","SOLID","LW_50",1,-9939980,100214),
        new CQBClasses.LineProp(103,"101101","SOLID","LW_50",1,-3569050,100001),
        new CQBClasses.LineProp(103,"101102","SOLID","LW_50",1,-11124116,100001),
        new CQBClasses.LineProp(103,"101104","SOLID","LW_50",1,-8480931,100001),
        new CQBClasses.LineProp(103,"101105","SOLID","LW_50",1,-4569698,100001),
        new CQBClasses.LineProp(103,"101106","SOLID","LW_50",1,-9301622,100001),
        new CQBClasses.LineProp(103,"102101","SOLID","LW_50",1,-15504204,100001),
        new CQBClasses.LineProp(103,"102102","SOLID","LW_50",1,-2052358,100001),
        new CQBClasses.LineProp(103,"102105","SOLID","LW_50",1,-8382926,100001),
        new CQBClasses.LineProp(103,"102109","SOLID","LW_50",1,-11695159,100001),
        new CQBClasses.LineProp(103,"102110","SOLID","LW_50",1,-7070075,100001),
        new CQBClasses.LineProp(103,"102119","SOLID","LW_50",1,-7265539,100001),
        new CQBClasses.LineProp(103,"102120","SOLID","LW_50",1,-2351257,100001),
        new CQBClasses.LineProp(103,"103101","SOLID","LW_50",1,-10662915,100001),
        new CQBClasses.LineProp(103,"103102","SOLID","LW_50",1,-10060209,100001),
        new CQBClasses.LineProp(103,"103103","SOLID","LW_50",1,-16281502,100001),
        new CQBClasses.LineProp(104,"101101101","SOLID","LW_50",1,-8225409,100025),
        new CQBClasses.LineProp(104,"101101102","SOLID","LW_50",1,-95769,100025),
        new CQBClasses.LineProp(104,"101106101","SOLID","LW_50",1,-1340368,100025),
        new CQBClasses.LineProp(104,"101106102","SOLID","LW_50",1,-14575058,100025),
        new CQBClasses.LineProp(104,"101107101","SOLID","LW_50",1,-13435326,100025),
        new CQBClasses.LineProp(104,"101209101","SOLID","LW_50",1,-16685130,100025),
        new CQBClasses.LineProp(104,"101209102","SOLID","LW_50",1,-13595883,100025),
        new CQBClasses.LineProp(104,"101209103","SOLID","LW_50",1,-10210767,100025),
        new CQBClasses.LineProp(104,"101209104","SOLID","LW_50",1,-9729042,100025),
        new CQBClasses.LineProp(104,"101210101","SOLID","LW_50",1,-6916968,100025),
        new CQBClasses.LineProp(104,"101210102","SOLID","LW_50",1,-10353617,100025),
        new CQBClasses.LineProp(104,"101210103","SOLID","LW_50",1,-2411312,100025),
        new CQBClasses.LineProp(104,"101210104","SOLID","LW_50",1,-4161722,100025),
        new CQBClasses.LineProp(104,"101901901","SOLID","LW_50",1,-376600,100025),
        new CQBClasses.LineProp(105,"100152","SOLID","LW_50",1,-65281,100240),
        new CQBClasses.LineProp(105,"100160","SOLID","LW_50",1,-16711681,100241),
        new CQBClasses.LineProp(105,"100161","SOLID","LW_50",1,-2697514,100242),
        new CQBClasses.LineProp(105,"100162","SOLID","LW_50",1,-2697514,100243),
        new CQBClasses.LineProp(105,"100165","SOLID","LW_50",1,-16711681,100244),
        new CQBClasses.LineProp(105,"100166","SOLID","LW_50",1,-2697514,100245),
        new CQBClasses.LineProp(105,"100167","SOLID","LW_50",1,-2697514,100246),
        new CQBClasses.LineProp(105,"100500","SOLID","LW_50",1,-8372160,100247)
                                };
            }
            catch
            {
                // Callers get an empty, non-null list instead of an exception.
                return new List<CQBClasses.LineProp>();
            }
        }
        /// <summary>
        /// Returns four date ranges, each with an id, a label, start and end in yyyyMMdd form, and
        /// an ordinal 1 to 4, or an empty list if building them throws.
        /// </summary>
        public static List<DrareRel.DateRange> ReadDateRange()
        {
            try
            {
                // All four ranges share one start date, and the end dates grow with the ordinal.
                // The "All" range covers the same span that ReadProjProp passes to
                // CalCalenderDays, where the dates are written in dotted day.month.year form
                // instead.
                return new List<DrareRel.DateRange>
                                {
        new DrareRel.DateRange("101","All","20220815","20231231",1),
        new DrareRel.DateRange("102","Dec-End","20220815","20221231",2),
        new DrareRel.DateRange("103","March-End","20220815","20230331",3),
        new DrareRel.DateRange("104","July-End","20220815","20230731",4)

                                    };
            }
            catch
            {
                // An empty list on failure lets callers iterate without a null check.
                return new List<DrareRel.DateRange>();
            }
        }
        /// <summary>
        /// Encodes a three-level tree in a flat list through code length and prefix. Three-digit
        /// codes are groups ("101" DPR, "102" Planning), six-digit codes are sets under the group
        /// sharing their first three digits, and nine-digit codes are fields of the set sharing
        /// their first six. For groups and sets the third argument is an ordinal within the parent,
        /// for example 101101 to 101105 as 1 to 5. For fields it is 0 or 1.
        /// </summary>
        public static List<CQBClasses.SelectionSet> ReadSelectionSets()
        {
            try
            {
                // Each set has fields with suffixes 100 to 106, 110 and 111. Suffix 110 holds a
                // text label such as "Road" or "Structure", and 111 holds "1". Field values reuse
                // codes from ReadLineProp: in set 101101, field 101 is "102101" and field 102 is
                // "101101" (group-103 codes), field 103 is "101107101" (a group-104 code) and
                // field 105 is "111101101" (a group-101 code).
                return new List<CQBClasses.SelectionSet>
                                {
        new CQBClasses.SelectionSet("101","DPR",1),
        new CQBClasses.SelectionSet("101101","DPR-EW",1),
        new CQBClasses.SelectionSet("101101100","101",0),
        new CQBClasses.SelectionSet("101101101","102101",1),
        new CQBClasses.SelectionSet("101101102","101101",1),
        new CQBClasses.SelectionSet("101101103","101107101",1),
        new CQBClasses.SelectionSet("101101104","105102",1),
        new CQBClasses.SelectionSet("101101105","111101101",1),
        new CQBClasses.SelectionSet("101101106","102101",1),
        new CQBClasses.SelectionSet("101101110","Road",1),
        new CQBClasses.SelectionSet("101101111","1",1),
        new CQBClasses.SelectionSet("101102","DPR-RoadWork",2),
        new CQBClasses.SelectionSet("101102100","101",0),
        new CQBClasses.SelectionSet("101102101","102101",1),
        new CQBClasses.SelectionSet("101102102","101101",1),
        new CQBClasses.SelectionSet("101102103","101101101",1),
        new CQBClasses.SelectionSet("101102104","105101",1),
        new CQBClasses.SelectionSet("101102105","111105105",1),
        new CQBClasses.SelectionSet("101102106","102102",1),
        new CQBClasses.SelectionSet("101102110","Road",1),
        new CQBClasses.SelectionSet("101102111","1",1),
        new CQBClasses.SelectionSet("101103","DPR-ST-All",3),
        new CQBClasses.SelectionSet("101103100","101",0),
        new CQBClasses.SelectionSet("101103101","102102",1),
        new CQBClasses.SelectionSet("101103102","101102",1),
        new CQBClasses.SelectionSet("101103103","101209101",1),
        new CQBClasses.SelectionSet("101103104","105103",1),
        new CQBClasses.SelectionSet("101103105","201101102",1),
        new CQBClasses.SelectionSet("101103106","102108",1),
        new CQBClasses.SelectionSet("101103110","Structure",1),
        new CQBClasses.SelectionSet("101103111","1",1),
        new CQBClasses.SelectionSet("101104","DPR-ST-Cul",4),
        new CQBClasses.SelectionSet("101104100","101",0),
        new CQBClasses.SelectionSet("101104101","102102",1),
        new CQBClasses.SelectionSet("101104102","101102",1),
        new CQBClasses.SelectionSet("101104103","101209101",1),
        new CQBClasses.SelectionSet("101104104","105104",1),
        new CQBClasses.SelectionSet("101104105","201101101",1),
        new CQBClasses.SelectionSet("101104106","102107",1),
        new CQBClasses.SelectionSet("101104110","StructureSingleType",1),
        new CQBClasses.SelectionSet("101104111","1",1),
        new CQBClasses.SelectionSet("101105","DPR-Aln2",5),
        new CQBClasses.SelectionSet("101105100","102",0),
        new CQBClasses.SelectionSet("101105101","102101",1),
        new CQBClasses.SelectionSet("101105102","101101",1),
        new CQBClasses.SelectionSet("101105103","102101101",1),
        new CQBClasses.SelectionSet("101105104","105109",1),
        new CQBClasses.SelectionSet("101105105","111101101",1),
        new CQBClasses.SelectionSet("101105106","102101",1),
        new CQBClasses.SelectionSet("101105110","Road",1),
        new CQBClasses.SelectionSet("101105111","1",1),
        new CQBClasses.SelectionSet("102","Planning",2),
        new CQBClasses.SelectionSet("102101","Plan-EW-CUL",1),
        new CQBClasses.SelectionSet("102101100","101",0),
        new CQBClasses.SelectionSet("102101101","101101",1),
        new CQBClasses.SelectionSet("102101102","101106",1),
        new CQBClasses.SelectionSet("102101103","101107101",1),
        new CQBClasses.SelectionSet("102101104","105108",1),
        new CQBClasses.SelectionSet("102101105","111103101",1),
        new CQBClasses.SelectionSet("102101106","102110",1),
        new CQBClasses.SelectionSet("102101110","RoadNStructure",1),
        new CQBClasses.SelectionSet("102101111","1",1),
        new CQBClasses.SelectionSet("102102","Plan-EarthWork",2),
        new CQBClasses.SelectionSet("102102100","101",1),
        new CQBClasses.SelectionSet("102102101","101101",1),
        new CQBClasses.SelectionSet("102102102","101106",1),
        new CQBClasses.SelectionSet("102102103","101107101",1),
        new CQBClasses.SelectionSet("102102104","105102",1),
        new CQBClasses.SelectionSet("102102105","111103101",1),
        new CQBClasses.SelectionSet("102102106","102101",1),
        new CQBClasses.SelectionSet("102102110","Road",1),
        new CQBClasses.SelectionSet("102102111","1",1),
        new CQBClasses.SelectionSet("102103","Plan-Structures",3),
        new CQBClasses.SelectionSet("102103100","101",0),
        new CQBClasses.SelectionSet("102103101","101101",1),
        new CQBClasses.SelectionSet("102103102","101106",1),
        new CQBClasses.SelectionSet("102103103","101209101",1),
        new CQBClasses.SelectionSet("102103104","105113",1),
        new CQBClasses.SelectionSet("102103105","201101107",1),
        new CQBClasses.SelectionSet("102103106","102108",1),
        new CQBClasses.SelectionSet("102103110","Structure",1),
        new CQBClasses.SelectionSet("102103111","1",1),
        new CQBClasses.SelectionSet("102104","Plan-Road",4),
        new CQBClasses.SelectionSet("102104100","101",0),
        new CQBClasses.SelectionSet("102104101","101101",1),
        new CQBClasses.SelectionSet("102104102","101106",1),
        new CQBClasses.SelectionSet("102104103","101107101",1),
        new CQBClasses.SelectionSet("102104104","105101",1),
        new CQBClasses.SelectionSet("102104105","111103103",1),
        new CQBClasses.SelectionSet("102104106","102103",1),
        new CQBClasses.SelectionSet("102104110","Road",1),
        new CQBClasses.SelectionSet("102104111","1",1)
                                    };
            }
            catch
            {
                // An empty list is returned if construction throws, so callers always receive a
                // list.
                return new List<CQBClasses.SelectionSet>();
            }
        }

        /// <summary>
        /// Returns drawing settings as string name/value pairs, or an empty list on any exception.
        /// Every value is a string, so any consumer must parse numbers and flags itself.
        /// </summary>
        public static List<CQBClasses.DwgSetup> ReadDwgSetUp()
        {
            try
            {
                // Flags appear in several spellings ("TRUE", "FALSE", "false", "1", "OFF"), and
                // decimals such as "0.1" use a dot. Within the Days/Weeks/Months trio only Months
                // is "TRUE", and within CH10/CH100/KM only KM is "TRUE".
                return new List<CQBClasses.DwgSetup>()
                {

                    new CQBClasses.DwgSetup("AnnotationOnOff","OFF"),
                    new CQBClasses.DwgSetup("ViewScale","3"),
                    new CQBClasses.DwgSetup("LTScale","3"),
                    new CQBClasses.DwgSetup("ToolTipTextSize","10"),
                    new CQBClasses.DwgSetup("Days","FALSE"),
                    new CQBClasses.DwgSetup("Weeks","FALSE"),
                    new CQBClasses.DwgSetup("Months","TRUE"),
                    new CQBClasses.DwgSetup("CH10","FALSE"),
                    new CQBClasses.DwgSetup("CH100","FALSE"),
                    new CQBClasses.DwgSetup("KM","TRUE"),
                    new CQBClasses.DwgSetup("XScale","0.1"),
                    new CQBClasses.DwgSetup("YScale","1"),
                    new CQBClasses.DwgSetup("ReportChartTextsize","15"),
                    new CQBClasses.DwgSetup("ReportChartDatumBoxWD","50"),
                    new CQBClasses.DwgSetup("RefPlan","None"),
                    new CQBClasses.DwgSetup("STItemWRS","0.1"),
                    new CQBClasses.DwgSetup("STItemWST","5"),
                    new CQBClasses.DwgSetup("STDist","15"),
                    new CQBClasses.DwgSetup("ShowBorder","1"),
                    new CQBClasses.DwgSetup("LinkShowLine","false"),
                    new CQBClasses.DwgSetup("LinkShowCircle","false"),
                    new CQBClasses.DwgSetup("LinkColor","-8715"),
                    new CQBClasses.DwgSetup("LinkLineType","SOLID"),
                    new CQBClasses.DwgSetup("ExtLinkRadius","1"),
                    new CQBClasses.DwgSetup("ExtLinkType","SOLID")
                };

            }
            catch
            {
                // Returns an empty list instead of throwing.
                return new List<CQBClasses.DwgSetup>();
            }
        }

        /// <summary>
        /// Returns a one-element list holding a sample task, or an empty list if constructing it
        /// throws.
        /// </summary>
        public static List<CQBClasses.Task> ReadDPRRoad_CW_111()
        {
            try
            {
                // The three codes tie this task to the other lists: "101101" is a group-103 line
                // code, "101107101" a group-104 code and "111101101" a group-101 code, and set
                // 101101 (DPR-EW) in ReadSelectionSets lists the same three as its fields 102, 103
                // and 105. The chainage text "200+000" to "220+000" pairs with the numeric 0 to
                // 20000, so the text runs 200 km above the numeric value. Its 20 km span equals
                // the numeric difference of 20000 and the CRLength argument. The trailing seven
                // "-" fill the remaining string parameters.
                return new List<CQBClasses.Task>()
                {
                    new CQBClasses.Task("0","101101","101107101","111101101",
                                        "20220815","20221112",  //Start and EndDate Standard yyyyMMdd
                                        "200+000","220+000",    //Start and EndKMText +ve always
                                        0,20000, //Start and EndKM double value +ve or -ve
                                        641, //KM.
                                        20000,0,0,0, //CRLength, XEsQty, YEsQty, ZEsQty
                                        "-","-","-","-","-","-","-"
                                        )
                };
                
            }
            catch
            {
                // Any constructor exception yields an empty list rather than propagating.
                return new List<CQBClasses.Task>();
            }
        }
    }
}
