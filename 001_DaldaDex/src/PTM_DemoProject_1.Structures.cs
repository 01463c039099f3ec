/*
 * Supplies fixed in-memory demo data: a tree of resource rows, four structure types, sixteen
 * structure locations and the work fronts tied to those locations. Each of the four static methods
 * builds a fresh list from literals on every call, so they share no state and need no call order.
 * The lists are joined only by matching code strings: a location's second argument reappears as
 * the first argument of its work-front rows, and its first three digits match a structure-type
 * code. Any exception while building a list is swallowed and an empty list is returned, so callers
 * see failure only as an empty result.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DrareRel;
using DaldaDex;


namespace DaldaDex
{
    static public partial class PTM_DemoProject_1
    {
        /// <summary>
        /// Builds the resource list in parent-before-child order: a three-digit row such as "201",
        /// then a six-digit group row "201101", then nine-digit leaf rows "201101101" to
        /// "201101112", each starting with its group's code. The list holds no parent links, so the
        /// tree shows only in these shared prefixes and in the order of the rows.
        /// </summary>
        static public List<Resource> ReadItems_NonLin()
        {
            // Any exception thrown while the list is built, for example by a Resource constructor,
            // is caught by the bare catch below, and the caller gets an empty list instead.
            try
            {
                // The three row kinds differ in their arguments: top rows pass "0" as the sixth
                // argument and 1, 1 as the eleventh and twelfth, group rows pass "-" as the sixth
                // and 100 as the ninth, and leaf rows pass a six-digit code as the sixth. Amounts
                // are stored as written and nothing here derives one from another; in the first
                // leaf row the eighth argument happens to equal the fifth times the seventh, 1133
                // × 68 = 77044, so changing one of these literals leaves the others as they were.
                List<Resource> Resources = new List<Resource>{

                   new Resource ("201","CUL","CUL","Culvert",0,"0",0,0,0,'Q',1,1,0,0,0,false,1,"","-",17,true),
				new Resource ("201101","CULB","Box Culvert","Box Culvert",0,"-",0,0,100,'Q',0,0,0,0,0,false,1,"","-",18,true),
				new Resource ("201101101","CUL 1.01","CUL-ERWK-EXCS","Earthwork in excavation",1133,"103104",68,77044,0,'Q',0,0,3,0,0,false,1,"","-",19,true),
				new Resource ("201101102","CUL 1.02","CUL-STONE-MASNARY","CUL-STONE-MASNARY",37,"103104",2027,74999,0,'Q',0,0,3,0,0,false,1,"","-",20,true),
				new Resource ("201101103","CUL 1.03","CUL-M15-PCC","PCC M15",198,"103104",173,34254,0,'Q',0,0,2,0,0,false,1,"","-",21,true),
				new Resource ("201101104","CUL 1.04","CUL-M25-RCC","RCC M25",1551,"103104",1378,2137278,0,'Q',0,0,21,0,0,false,1,"","-",22,true),
				new Resource ("201101105","CUL 1.05","CUL-DRAN-SPOT","CUL-DRAN-SPOT",8,"131102",8,64,0,'Q',0,0,2,0,0,false,1,"","-",23,true),
				new Resource ("201101106","CUL 1.06","CUL-FILTER-MEDIA","CUL-FILTER-MEDIA",102,"103104",1179,120258,0,'Q',0,0,2,0,0,false,1,"","-",24,true),
				new Resource ("201101107","CUL 1.07","CUL-WEEP-HOLE","CUL-WEEP-HOLE",181,"131102",120,21720,0,'Q',0,0,2,0,0,false,1,"","-",25,true),
				new Resource ("201101108","CUL 1.08","CUL-HSD-REIN-ALL","CUL-HSD-REIN-ALL",118,"121102",66756,7877208,0,'Q',0,0,3,0,0,false,1,"","-",26,true),
				new Resource ("201101109","CUL 1.09","CUL-FLEX-APRON","CUL-FLEX-APRON",104,"103104",630,65520,0,'Q',0,0,5,0,0,false,1,"","-",27,true),
				new Resource ("201101110","CUL 1.10","CUL-PITCH-SLOPE","CUL-PITCH-SLOPE",208,"103104",620,128960,0,'Q',0,0,4,0,0,false,1,"","-",28,true),
				new Resource ("201101111","CUL 1.11","CUL-FILTER-PITCH","CUL-FILTER-PITCH",106,"103104",1169,123914,0,'Q',0,0,2,0,0,false,1,"","-",29,true),
				new Resource ("201101112","CUL 1.12","CUL-NUMBER-PAINT","CUL-NUMBER-PAINT",16,"131102",288,4608,0,'Q',0,0,1,0,0,false,1,"","-",30,true),
                     new Resource ("202","UP","UNDERPASS","UNDERPASS",0,"0",0,0,0,'Q',1,1,0,0,0,false,1,"","-",31,true),
				new Resource ("202101","VUP","Vehicular Underpass","Vehicular Underpass",0,"-",0,0,100,'Q',0,0,0,0,0,false,1,"","-",32,true),
				new Resource ("202101101","VUP 1.01","VUP-ERWK-EXCS","VUP-ERWK-EXCS",1127,"103104",69,89079,0,'Q',0,0,4,0,0,false,1,"","-",33,true),
				new Resource ("202101102","VUP 1.02","VUP-FND-PCCM15","VUP-FND-PCCM15",106,"103104",4625,578125,0,'Q',0,0,2,0,0,false,1,"","-",34,true),
				new Resource ("202101103","VUP 1.03","VUP-FND-RCCM35","VUP-FND-RCCM35",682,"103104",5187,4123665,0,'Q',0,0,2,0,0,false,1,"","-",35,true),
				new Resource ("202101104","VUP 1.04","VUP-RET-PCCM15","VUP-RET-PCCM15",57,"103104",4664,298496,0,'Q',0,0,21,0,0,false,1,"","-",36,true),
				new Resource ("202101105","VUP 1.05","VUP-RET-RCCM30","VUP-RET-RCCM30",344,"103104",5211,2001024,0,'Q',0,0,21,0,0,false,1,"","-",37,true),
				new Resource ("202101106","VUP 1.06","VUP-BEAR-TAR-PAP","VUP-BEAR-TAR-PAP",21,"102101",59,1416,0,'Q',0,0,2,0,0,false,1,"","-",38,true),
				new Resource ("202101107","VUP 1.07","VUP-BOX-SUBSM35","VUP-BOX-SUBSM35",581,"103104",5187,3387111,0,'Q',0,0,21,0,0,false,1,"","-",39,true),
				new Resource ("202101108","VUP 1.08","VUP-BOX-SUPSM35","VUP-BOX-SUPSM35",310,"103104",5187,1856946,0,'Q',0,0,21,0,0,false,1,"","-",40,true),
				new Resource ("202101109","VUP 1.09","VUP-WEAR-COAT","VUP-WEAR-COAT",711,"102101",720,586080,0,'Q',0,0,4,0,0,false,1,"","-",41,true),
				new Resource ("202101110","VUP 1.10","VUP-APSLAB-PCCM15","VUP-APSLAB-PCCM15",24,"103104",4664,125928,0,'Q',0,0,2,0,0,false,1,"","-",42,true),
				new Resource ("202101111","VUP 1.11","VUP-APSLAB-RCCM30","VUP-APSLAB-RCCM30",71,"103104",10608,880464,0,'Q',0,0,21,0,0,false,1,"","-",43,true),
				new Resource ("202101112","VUP 1.12","VUP-CBAR-M40","VUP-CBAR-M40",110,"101101",3339,414036,0,'Q',0,0,21,0,0,false,1,"","-",44,true),
				new Resource ("202101113","VUP 1.13","VUP-FILTER-MEDIA","VUP-FILTER-MEDIA",498,"103104",1190,684250,0,'Q',0,0,2,0,0,false,1,"","-",45,true),
				new Resource ("202101114","VUP 1.14","VUP-WEEP-HOLE","VUP-WEEP-HOLE",804,"131102",117,91845,0,'Q',0,0,8,0,0,false,1,"","-",46,true),
				new Resource ("202101115","VUP 1.15","VUP-HSD-REIN-ALL","VUP-HSD-REIN-ALL",142,"121102",67317,11174622,0,'Q',0,0,8,0,0,false,1,"","-",174,true),
				new Resource ("202101116","VUP 1.16","VUP-NUMBER-PAINT","VUP-NUMBER-PAINT",4,"131102",288,1152,0,'Q',0,0,2,0,0,false,1,"","-",47,true),
				new Resource ("202102","LVUP","Light Vehicular Underpass","Light Vehicular Underpass",0,"-",0,0,100,'Q',0,0,0,0,0,false,1,"","-",48,true),
				new Resource ("202102101","LVUP 1.01","LVUP-ERWK-EXCS","LVUP-ERWK-EXCS",857,"103104",68,65688,0,'Q',0,0,5,0,0,false,1,"","-",49,true),
				new Resource ("202102102","LVUP 1.02","LVUP-FND-PCCM15","LVUP-FND-PCCM15",82,"103104",4625,444000,0,'Q',0,0,2,0,0,false,1,"","-",50,true),
				new Resource ("202102103","LVUP 1.03","LVUP-FND-RCCM35","LVUP-FND-RCCM35",147,"103104",5231,878808,0,'Q',0,0,2,0,0,false,1,"","-",51,true),
				new Resource ("202102104","LVUP 1.04","LVUP-RET-PCCM15","LVUP-RET-PCCM15",34,"103104",4548,172824,0,'Q',0,0,21,0,0,false,1,"","-",52,true),
				new Resource ("202102105","LVUP 1.05","LVUP-RET-RCCM30","LVUP-RET-RCCM30",69,"103104",5038,398002,0,'Q',0,0,21,0,0,false,1,"","-",53,true),
				new Resource ("202102106","LVUP 1.06","LVUP-BEAR-TAR-PAP","LVUP-BEAR-TAR-PAP",20,"102101",56,1344,0,'Q',0,0,3,0,0,false,1,"","-",54,true),
				new Resource ("202102107","LVUP 1.07","LVUP-BOX-SUBSM35","LVUP-BOX-SUBSM35",290,"103104",5056,1663424,0,'Q',0,0,21,0,0,false,1,"","-",55,true),
				new Resource ("202102108","LVUP 1.08","LVUP-BOX-SUPSM35","LVUP-BOX-SUPSM35",268,"103104",5100,1524900,0,'Q',0,0,21,0,0,false,1,"","-",56,true),
				new Resource ("202102109","LVUP 1.09","LVUP-WEAR-COAT","LVUP-WEAR-COAT",645,"102101",708,514008,0,'Q',0,0,3,0,0,false,1,"","-",57,true),
				new Resource ("202102110","LVUP 1.10","LVUP-APSLAB-M15","LVUP-APSLAB-M15",34,"103104",4509,180360,0,'Q',0,0,2,0,0,false,1,"","-",58,true),
				new Resource ("202102111","LVUP 1.11","LVUP-APSLAB-M30","LVUP-APSLAB-M30",102,"103104",5168,614992,0,'Q',0,0,21,0,0,false,1,"","-",59,true),
				new Resource ("202102112","LVUP 1.12","LVUP-CBAR-M40","LVUP-CBAR-M40",103,"101102",3256,374440,0,'Q',0,0,21,0,0,false,1,"","-",60,true),
				new Resource ("202102113","LVUP 1.13","LVUP-FILTER-MEDIA","LVUP-FILTER-MEDIA",315,"103104",1179,417366,0,'Q',0,0,2,0,0,false,1,"","-",61,true),
				new Resource ("202102114","LVUP 1.14","LVUP-WEEP-HOLE","LVUP-WEEP-HOLE",95,"131102",119,11305,0,'Q',0,0,3,0,0,false,1,"","-",62,true),
				new Resource ("202102115","LVUP 1.15","LVUP-HSD-REIN-ALL","LVUP-HSD-REIN-ALL",88,"121102",66195,6685695,0,'Q',0,0,4,0,0,false,1,"","-",63,true),
				new Resource ("202102116","LVUP 1.16","LVUP-NUMBER-PAINT","LVUP-NUMBER-PAINT",4,"131102",300,1200,0,'Q',0,0,1,0,0,false,1,"","-",64,true),
                     new Resource ("203","MNB","MNB","MNB",0,"0",0,0,0,'Q',1,1,0,0,0,false,1,"","-",64,true),
				new Resource ("203101","MNBR","Minor Bridge","Minor Bridge",0,"-",0,0,100,'Q',0,0,0,0,0,false,1,"","-",65,true),
				new Resource ("203101101","MNBR 1.01","MNB-ERWK-EXCS","MNB-ERWK-EXCS",1754,"103104",66,133584,0,'Q',0,0,6,0,0,false,1,"","-",66,true),
				new Resource ("203101102","MNBR 1.02","MNB-FND-PCCM15","MNB-FND-PCCM15",147,"103104",4509,762021,0,'Q',0,0,2,0,0,false,1,"","-",67,true),
				new Resource ("203101103","MNBR 1.03","MNB-RET-PCCM15","MNB-RET-PCCM15",125,"103104",4509,644787,0,'Q',0,0,2,0,0,false,1,"","-",68,true),
				new Resource ("203101104","MNBR 1.04","MNB-RET-RCCM30","MNB-RET-RCCM30",356,"103104",5081,2042562,0,'Q',0,0,21,0,0,false,1,"","-",69,true),
				new Resource ("203101105","MNBR 1.05","MNB-FND-RCCM35","MNB-FND-RCCM35",648,"103104",5056,3690880,0,'Q',0,0,21,0,0,false,1,"","-",70,true),
				new Resource ("203101106","MNBR 1.06","MNB-SUBS-RCCM35","MNB-SUBS-RCCM35",467,"103104",5231,2819509,0,'Q',0,0,21,0,0,false,1,"","-",71,true),
				new Resource ("203101107","MNBR 1.07","MNB-SUPS-RCCM35","MNB-SUPS-RCCM35",545,"103104",5144,3245864,0,'Q',0,0,21,0,0,false,1,"","-",72,true),
				new Resource ("203101108","MNBR 1.08","MNB-WEAR-COAT","MNB-WEAR-COAT",1003,"102101",714,799680,0,'Q',0,0,1,0,0,false,1,"","-",73,true),
				new Resource ("203101109","MNBR 1.09","MNB-APSLAB-PCCM15","MNB-APSLAB-PCCM15",14,"103104",4509,72144,0,'Q',0,0,2,0,0,false,1,"","-",74,true),
				new Resource ("203101110","MNBR 1.10","MNB-APSLAB-RCCM30","MNB-APSLAB-RCCM30",42,"103104",10166,498134,0,'Q',0,0,21,0,0,false,1,"","-",75,true),
				new Resource ("203101111","MNBR 1.11","MNB-CBAR-M40","MNB-CBAR-M40",186,"103104",3312,725328,0,'Q',0,0,21,0,0,false,1,"","-",76,true),
				new Resource ("203101113","MNBR 1.13","MNB-DRAN-SPOT","MNB-DRAN-SPOT",9,"131102",1770,15930,0,'Q',0,0,2,0,0,false,1,"","-",77,true),
				new Resource ("203101114","MNBR 1.14","MNB-FILTER-MEDIA","MNB-FILTER-MEDIA",445,"103104",1220,627080,0,'Q',0,0,2,0,0,false,1,"","-",78,true),
				new Resource ("203101115","MNBR 1.15","MNB-WEEP-HOLE","MNB-WEEP-HOLE",750,"131102",118,86140,0,'Q',0,0,1,0,0,false,1,"","-",79,true),
				new Resource ("203101116","MNBR 1.16","MNB-HSD-REIN-ALL","MNB-HSD-REIN-ALL",160,"121102",64512,11676672,0,'Q',0,0,1,0,0,false,1,"","-",80,true),
				new Resource ("203101117","MNBR 1.17","MNB-BFILL-BFILL","MNB-BFILL-BFILL",344,"103104",437,169119,0,'Q',0,0,4,0,0,false,1,"","-",81,true),
				new Resource ("203101119","MNBR 1.19","MNB-FLEX-APRON","MNB-FLEX-APRON",260,"103104",609,181482,0,'Q',0,0,2,0,0,false,1,"","-",82,true),
				new Resource ("203101120","MNBR 1.20","MNB-PITCH-SLOPE","MNB-PITCH-SLOPE",48,"103104",604,33220,0,'Q',0,0,1,0,0,false,1,"","-",83,true),
				new Resource ("203101121","MNBR 1.21","MNB-FILTER-PITCH","MNB-FILTER-PITCH",22,"103104",1220,30500,0,'Q',0,0,2,0,0,false,1,"","-",84,true),
				new Resource ("203101122","MNBR 1.22","MNB-NUMBER-PAINT","MNB-NUMBER-PAINT",4,"131102",300,1200,0,'Q',0,0,1,0,0,false,1,"","-",85,true)


                    };
                // A new list and new Resource objects are created on every call, so a caller that
                // edits the returned rows does not change what a later call returns.
                return Resources;
            }
            catch
            {
                // The bare catch also drops the exception type and message, so callers cannot tell
                // a failed build from a list that simply has no rows.
                return new List<Resource>();
            }
        }

        /// <summary>
        /// Returns four structure types with codes "201" to "204" and a trailing number 1 to 4 in
        /// the same order. The first argument is the three-digit code that begins the location and
        /// work-front codes returned below, for example "204" begins the location code "204101101".
        /// </summary>
        static public List<STType> ReadStr_STTypes()
        {
            try
            {
                List<STType> STTypes = new List<STType>
                {
				new STType ("201","CUL01", "CUL","CULVERT",1),
				new STType ("202","VUP01", "VUP","VEHICULAR UNDERPASS",2),
				new STType ("203","LVUP01", "LVUP","LIGHT VEHICULAR UNDERPASS",3),
				new STType ("204","MNB01", "MNB","MINOR BRIDGE",4)

                };
                // As with the other readers, the list is rebuilt on each call, so its four rows
                // and their order depend only on the literals above.
                return STTypes;
            }
            catch
            {
                // Same pattern as the other readers: an exception while building gives an empty
                // list rather than an error.
                return new List<STType>();
            }
        }

        /// <summary>
        /// Returns sixteen structure locations grouped by the first argument, fourteen under "101"
        /// and two under "102". The second argument is a nine-digit code that begins with a
        /// structure-type code and is the key used by the work-front rows.
        /// </summary>
        static public List<Structure> ReadStr_Locations()
        {
            try
            {
                // The two trailing integers are equal in every row and are written out, not parsed
                // from the fourth argument, so editing that string alone leaves them unchanged. In
                // the "101" rows they equal the part before '+' less 200, times 1000, plus the
                // part after, e.g. "207+564" gives 7 × 1000 + 564 = 7564; in the "102" rows the
                // rule uses 1 in place of 200, so "1+621" gives 621. The "102" rows leave the
                // fifth argument empty, where the "101" rows repeat the third.
                List<Structure> Locations = new List<Structure>
                {
				new Structure ("101", "201101101", "CUL-200+590", "200+590", "CUL-200+590", 590,590), 
				new Structure ("101", "203101101", "LVUP-202+800", "202+800", "LVUP-202+800", 2800,2800), 
				new Structure ("101", "201101102", "CUL-203+479", "203+479", "CUL-203+479", 3479,3479), 
				new Structure ("101", "201101103", "CUL-205+077", "205+077", "CUL-205+077", 5077,5077), 
				new Structure ("101", "202101101", "VUP-207+564", "207+564", "VUP-207+564", 7564,7564), 
				new Structure ("101", "201101104", "CUL-208+974", "208+974", "CUL-208+974", 8974,8974), 
				new Structure ("101", "204101101", "MNB-210+608", "210+608", "MNB-210+608", 10608,10608), 
				new Structure ("101", "201101105", "CUL-211+374", "211+374", "CUL-211+374", 11374,11374), 
				new Structure ("101", "203101102", "LVUP-212+443", "212+443", "LVUP-212+443", 12443,12443), 
				new Structure ("101", "201101106", "CUL-213+892", "213+892", "CUL-213+892", 13892,13892), 
				new Structure ("101", "202101102", "VUP-214+225", "214+225", "VUP-214+225", 14225,14225), 
				new Structure ("101", "201101107", "CUL-217+436", "217+436", "CUL-217+436", 17436,17436), 
				new Structure ("101", "204101102", "MNB-218+222", "218+222", "MNB-218+222", 18222,18222), 
				new Structure ("101", "201101108", "CUL-218+987", "218+987", "CUL-218+987", 18987,18987), 
				new Structure ("102", "201101109", "CUL( 1+300 )", "1+300", "", 300,300), 
				new Structure ("102", "201101110", "CUL( 1+621 )", "1+621", "", 621,621)

                };
                // Within each group the rows are listed in ascending order of those integers, 590
                // up to 18987 for "101" and 300 then 621 for "102"; nothing here sorts them, so
                // the order comes only from the literals.
                return Locations;
            }
            catch
            {
                // A failure while building returns an empty list, so a caller sees no locations
                // rather than an exception.
                return new List<Structure>();
            }
        }

        /// <summary>
        /// Returns thirty work-front links, each joining a location code (first argument) to a
        /// work-front code (second argument) with a trailing number. Every location returned by
        /// ReadStr_Locations appears here at least once, keyed by the same nine-digit string.
        /// </summary>
        static public List<STWF> ReadStr_WorkFronts()
        {
            try
            {
                // Each "101" location has two rows, one with a "101209…" code and one with a
                // "101210…" code, and both trailing numbers 1 and 2 are used across the pair. The
                // last three digits of the work-front code follow the location's type: "201"
                // locations end in "101", "202" in "102", up to "204" in "104". Each of the two
                // "102" locations has a single row with "102201101" and 0, and the first three
                // digits of every work-front code match the location's group.
                List<STWF> returnResults = new List<STWF>
                {
				new STWF ("201101101", "101209101", 1), 
				new STWF ("201101101", "101210101", 2), 
				new STWF ("201101102", "101209101", 1), 
				new STWF ("201101102", "101210101", 2), 
				new STWF ("201101103", "101209101", 1), 
				new STWF ("201101103", "101210101", 2), 
				new STWF ("201101104", "101209101", 1), 
				new STWF ("201101104", "101210101", 2), 
				new STWF ("201101105", "101209101", 1), 
				new STWF ("201101105", "101210101", 2), 
				new STWF ("201101106", "101209101", 1), 
				new STWF ("201101106", "101210101", 2), 
				new STWF ("201101107", "101209101", 1), 
				new STWF ("201101107", "101210101", 2), 
				new STWF ("201101108", "101209101", 1), 
				new STWF ("201101108", "101210101", 2), 
				new STWF ("202101101", "101209102", 1), 
				new STWF ("202101101", "101210102", 2), 
				new STWF ("202101102", "101209102", 1), 
				new STWF ("202101102", "101210102", 2), 
				new STWF ("203101101", "101209103", 2), 
				new STWF ("203101101", "101210103", 1), 
				new STWF ("203101102", "101209103", 2), 
				new STWF ("203101102", "101210103", 1), 
				new STWF ("204101101", "101209104", 1), 
				new STWF ("204101101", "101210104", 2), 
				new STWF ("204101102", "101209104", 1), 
				new STWF ("204101102", "101210104", 2), 
				new STWF ("201101109", "102201101", 0), 
				new STWF ("201101110", "102201101", 0)

                };
                // Rows come back grouped by location code, so a lookup must match on the string;
                // for example "201101101" finds two rows and "201101109" finds one.
                return returnResults;
            }
            catch
            {
                // An exception while building gives an empty list, which callers cannot
                // distinguish from a location that has no work fronts.
                return new List<STWF>();
            }
        }


    }
}
