/*
 * Holds fixed catalogues of CQBClasses.Resource records, with one static method per category:
 * construction material, manpower, machinery, material transportation, services, financial and
 * B2B. Every call builds and returns a new list, so a caller can add or remove entries without
 * changing what the next call returns. Inside each list, a six-digit ID whose row ends in "-"
 * heads a group, and the nine-digit IDs after it begin with those six digits. Each method puts its
 * whole list in a try block whose catch returns an empty list. The methods share no state and can
 * be called in any order.
 */
using System;
using System.Collections.Generic;

namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        /// <summary>
        /// Builds the construction-material list, where every ID starts with "101". There are
        /// twelve header rows of five arguments each, ending in "-". Most child rows take seven
        /// arguments: a code string such as "121102", a number such as 353.922 or 41684, and a
        /// trailing 0. The sixteen rows under "101122" and nothing else take the shorter
        /// five-argument form with "102101" in place of "-". That shorter form makes these rows
        /// look like headers by argument count, but not by their fifth value.
        /// </summary>
        public static List<CQBClasses.Resource> ReadResource_Construction_Material()
        {
            // The list is one collection initializer inside a return statement. If any Resource
            // constructor throws, the half-built list is dropped and control goes to the catch. A
            // caller therefore gets either all of the rows or none of them, never a list cut off
            // partway.
            try
            {
                // Rows are in ordinal string order of the first argument, so each header comes
                // right before its children. For example, "101102107" (Sand) is "101102" plus
                // "107", which puts it under the GRANULAR header "101102". The next header,
                // "101103", sorts after "101102122" because its sixth character '3' beats '2'.
                // Several children carry 0 as their number, including the concrete grades, "BC -
                // VG40", "DBM - VG40" and every COMPOSITES row. The second argument does not
                // always follow the ID: "101112101" is paired with "Copuler 1.01" and "101113124"
                // with "Rein 1.77".
                return new List<CQBClasses.Resource>
                {
                    new CQBClasses.Resource("101102", "MAT2", "GRANULAR", "GRANULAR", "-"),
                    new CQBClasses.Resource("101102102", "MAT2.2", "Agg-25", "Aggregate- 25 mm", "121102", 353.922,0),
                    new CQBClasses.Resource("101102103", "MAT2.3", "Agg-20", "Aggregate- 20 mm", "121102", 353.920,0),
                    new CQBClasses.Resource("101102104", "MAT2.4", "Agg-10", "Aggregate- 10 mm", "121102", 353.922,0),
                    new CQBClasses.Resource("101102105", "MAT2.5", "Agg-5", "Aggregate- 5 mm", "121102", 353.922,0),
                    new CQBClasses.Resource("101102106", "MAT2.6", "Aggregate Filler", "AggregateFiller", "121102", 6000,0),
                    new CQBClasses.Resource("101102107", "MAT2.7", "Sand", "Sand", "121102", 1060.071,0),
                    new CQBClasses.Resource("101102114", "MAT2.14", "Stone Boulder", "Stone Boulder", "121102", 353.922,0),
                    new CQBClasses.Resource("101102115", "MAT2.15", "Boulder Apron", "Boulder Aprone", "121102", 90,0),
                    new CQBClasses.Resource("101102117", "MAT2.17", "Natural Sand", "Natural Sand", "121102", 400,0),
                    new CQBClasses.Resource("101102118", "MAT2.18", "Crushing Sand", "Crushing Sand", "121102", 353.920,0),
                    new CQBClasses.Resource("101102119", "MAT2.19", "MURUM", "MURUM", "103104", 208,0),
                    new CQBClasses.Resource("101102120", "MAT2.20", "GSB-Granular Crushed Material", "Granular Crushed Material-GSB", "121102", 353.920,0),
                    new CQBClasses.Resource("101102121", "MAT2.21", "WMM-Granular Crushed Material", "WMM-Granular Crushed Material", "121102", 0,0),
                    new CQBClasses.Resource("101102122", "MAT2.212", "Aggregate- 40mm", "Aggregate- 40 mm", "121102", 500,0),
                    new CQBClasses.Resource("101103", "MAT3","CEMENT", "CEMENT","-"),
                    new CQBClasses.Resource("101103101", "MAT 3.1", "Cement-43 Grade OPC", "Cement-43 Grade OPC", "121101",6,0),
                    new CQBClasses.Resource("101103102", "MAT 3.2", "Cement-53 Grade OPC", "Cement-53 Grade OPC", "121101",6,0),
                    new CQBClasses.Resource("101103103", "MAT 3.3", "Cement-53 Grade PPC", "Cement-53 Grade PPC", "121101",5,0),
                    new CQBClasses.Resource("101103104", "MAT3.4", "GGBS", "GGBS", "121101",3.11,0),
                    new CQBClasses.Resource("101103105", "MAT 3.5", "FLYASH", "FLYASH", "121101",1.1,0),
                    new CQBClasses.Resource("101104", "MAT4","BITUMEN", "BITUMEN","-"),
                    new CQBClasses.Resource("101104102", "MAT4.2", "BITUMEN - VG40", "BITUMEN - VG40", "121102",41684,0),
                    new CQBClasses.Resource("101104104", "MAT4.4", "BC - VG40", "BC - VG40", "121102", 0,0),
                    new CQBClasses.Resource("101104106", "MAT4.6", "DBM - VG40", "DBM - VG40", "121102", 0,0),
                    new CQBClasses.Resource("101104107", "MAT4.7", "Bitumen Emulsion Rapid Setting", "Bitumen Emulsion Rapid Setting", "121102", 23618.11,0),
                    new CQBClasses.Resource("101104108", "MAT4.8", "Bitumen Emulsion Slow Setting", "Bitumen Emulsion Slow Setting", "103104", 25846.11,0),
                    new CQBClasses.Resource("101105", "MAT5","CONCRETE", "CONCRETE","-"),
                    new CQBClasses.Resource("101105202", "MAT5.2", "Conc.M-15", "M-15 Concrete", "103104", 0,0),
                    new CQBClasses.Resource("101105303", "MAT5.3", "Conc.M-20", "M-20 Concrete", "103104", 0,0),
                    new CQBClasses.Resource("101105404", "MAT5.4", "Conc.M-25", "M-25 Concrete", "103104", 0,0),
                    new CQBClasses.Resource("101105505", "MAT5.5", "Conc.M-30", "M-30 Concrete", "103104", 0,0),
                    new CQBClasses.Resource("101105606", "MAT5.6", "Conc.M-35", "M-35 Concrete", "103104", 0,0),
                    new CQBClasses.Resource("101105707", "MAT5.7", "Conc.M-40", "M-40 Concrete", "103104", 0,0),
                    new CQBClasses.Resource("101106", "MAT6","CONSTRUCTION CHEMICAL", "CONSTRUCTION CHEMICAL","-"),
                    new CQBClasses.Resource("101106101", "MAT6.1", "Admixture", "Admixture", "103101", 40,0),
                    new CQBClasses.Resource("101112", "Coupler 1","REINFORCEMENT AND COUPLER", "REINFORCEMENT AND COUPLER","-"),
                    new CQBClasses.Resource("101112101", "Copuler 1.01", "TMT BAR", "TMT BAR", "121101", 48.576,0),
                    new CQBClasses.Resource("101113", "Rein 1","MS MATERIAL", "MS MATERIAL","-"),
                    new CQBClasses.Resource("101113123", "Rein 1.23", "M.S. PIPE", "M.S. PIPE", "101101", 200,0),
                    new CQBClasses.Resource("101113124", "Rein 1.77", "M.S. BRACKET", "M.S. BRACKET", "121101", 400,0),
                    new CQBClasses.Resource("101115", "Bearing 1","BEARING", "BEARING","-"),
                    new CQBClasses.Resource("101115114", "Bearing 1.14", "Bearing Plate 12T13", "Bearing Plate 12T13", "131102", 885,0),
                    new CQBClasses.Resource("101115121", "Bearing 1.21", "M.S. Anchor Sleeves 50mm X 215mm", "M.S. Anchor Sleeves 50mm X 215mm", "131102", 1150,0),
                    new CQBClasses.Resource("101119", "Other 1","OTHER", "OTHER","-"),
                    new CQBClasses.Resource("101119115", "Other 1.15", "Hessian Cloth (KG)", "Hessian Cloth (KG)", "121101", 24.15,0),
                    new CQBClasses.Resource("101119116", "Other 1.16", "HDPE Sheathing 84mm ID", "HDPE Sheathing 84mm ID", "101101", 100.3,0),
                    new CQBClasses.Resource("101119119", "Other 1.19", "Mat-Drainage Spouts", "Mat-Drainage Spouts", "131102", 1500,0),
                    new CQBClasses.Resource("101119123", "Other 1.23", "PVC Pipe 100mm", "PVC Pipe 100mm", "101105", 100,0),
                    new CQBClasses.Resource("101119132", "Other 1.32", "Non Shrink Powder Admix for Grouting", "Non Shrink Powder Admix for Grouting", "121101", 190.4,0),
                    new CQBClasses.Resource("101119135", "Other 1.35", "Binding(Centering) wire", "Binding(Centering) wire", "121101", 50,0),
                    new CQBClasses.Resource("101119137", "MISC1.1", "Water", "Water", "103101", 0.11,0),
                    new CQBClasses.Resource("101119143", "MISC1.7", "Furnace Oil", "Furnace Oil", "103101", 29.11,0),
                    new CQBClasses.Resource("101119144", "MISC1.8", "Low density oil", "Low density oil", "103101", 49.02,0),
                    new CQBClasses.Resource("101120", "Composite 1","COMPOSITES", "COMPOSITES","-"),
                    new CQBClasses.Resource("101120119", "Composite 1.19", "Mat-HYSD", "Mat-HYSD", "121102",0,0),
                    new CQBClasses.Resource("101120127", "Composite 1.27", "Mat-STONE-PITCH", "Mat-STONE-PITCH", "103104",0,0),
                    new CQBClasses.Resource("101120134", "Composite 1.34", "Mat-RRM", "Mat-RRM", "103104",0,0),
                    new CQBClasses.Resource("101120137", "Composite 1.37", "Mat-Crash-Barrier", "Mat-Crash-Barrier", "101101",0,0),
                    new CQBClasses.Resource("101120143", "Composite 1.13", "Mat-WMM", "Mat-WMM", "121102", 0,0),
                    new CQBClasses.Resource("101121", "MachGrp119","FUELS", "FUELS","-"),
                    new CQBClasses.Resource("101121101", "MachReq1.2", "DIESEL", "DIESEL", "103101", 85,0),
                    new CQBClasses.Resource("101121102", "MachReq1.3", "Engine Oil", "Engine Oil", "103101", 200,0),
                    new CQBClasses.Resource("101122", "REP","RE PANEL", "RE PANEL","-"),
                    new CQBClasses.Resource("101122101", "REP1.01", "RE_PANEL_A", "RE_PANEL_A", "102101"),
                    new CQBClasses.Resource("101122102", "REP1.02", "RE_PANEL_AH", "RE_PANEL_AH", "102101"),
                    new CQBClasses.Resource("101122103", "REP1.03", "RE_PANEL_B", "RE_PANEL_B", "102101"),
                    new CQBClasses.Resource("101122104", "REP1.04", "RE_PANEL_BH", "RE_PANEL_BH", "102101"),
                    new CQBClasses.Resource("101122105", "REP1.05", "RE_PANEL_STA", "RE_PANEL_STA", "102101"),
                    new CQBClasses.Resource("101122106", "REP1.06", "RE_PANEL_STB", "RE_PANEL_STB", "102101"),
                    new CQBClasses.Resource("101122107", "REP1.07", "RE_PANEL_STC", "RE_PANEL_STC", "102101"),
                    new CQBClasses.Resource("101122108", "REP1.08", "RE_PANEL_STD", "RE_PANEL_STD", "102101"),
                    new CQBClasses.Resource("101122109", "REP1.09", "RE_PANEL_LTA", "LTA", "102101"),
                    new CQBClasses.Resource("101122110", "REP1.10", "RE_PANEL_LTB", "RE_PANEL_LTB", "102101"),
                    new CQBClasses.Resource("101122111", "REP1.11", "RE_PANEL_LTC", "RE_PANEL_LTC", "102101"),
                    new CQBClasses.Resource("101122112", "REP1.12", "RE_PANEL_LTD", "RE_PANEL_LTD", "102101"),
                    new CQBClasses.Resource("101122113", "REP1.13", "RE_PANEL_Logo", "RE_PANEL_Logo", "102101"),
                    new CQBClasses.Resource("101122114", "REP1.14", "RE_PANEL_CR(S)", "RE_PANEL_CR(S)", "102101"),
                    new CQBClasses.Resource("101122115", "REP1.15", "RE_PANEL_CR(I)", "RE_PANEL_CR(I)", "102101"),
                    new CQBClasses.Resource("101122116", "REP1.16", "RE_PANEL_CUT PANEL", "RE_PANEL_CUT PANEL", "102101"),
                };

            }
            catch (Exception ex)
            {
                // The catch returns without rethrowing or recording the exception. To the caller,
                // a failed build therefore looks the same as a catalogue that has no rows.
                return new List<CQBClasses.Resource>();
            }
        }

        /// <summary>
        /// Builds the manpower list from one header, "103101", and four children. All four children
        /// use the code "111101", and their numbers are 350, 720, 6000 and 200. Every ID starts
        /// with "103", so no row overlaps the "101" material IDs or the other categories.
        /// </summary>
        public static List<CQBClasses.Resource> ReadResource_Manpower()
        {
            // Wraps the initializer so that a throwing constructor yields the empty list from the
            // catch, not a partly filled one.
            try
            {
                // The children's IDs do not run in sequence. After "103101102" the next is
                // "103101106", so a position in the list cannot be turned into an ID by counting.
                return new List<CQBClasses.Resource>
                {
                    new CQBClasses.Resource("103101", "MAN1","LABOUR", "LABOUR","-"),
                    new CQBClasses.Resource("103101101", "MAN1.1", "Unskilled Labour", "Unskilled Labour", "111101", 350,0),
                    new CQBClasses.Resource("103101102", "MAN1.2", "Supervisor", "Supervisor", "111101", 720,0),
                    new CQBClasses.Resource("103101106", "MAN1.6", "Labour for Steel Binding", "Labour For Steel Binding", "111101", 6000,0),
                    new CQBClasses.Resource("103101107", "MAN1.7", "Labour for Pitching", "Labour For Pitching", "111101", 200,0),
                };

            }
            catch (Exception ex)
            {
                // This is the same fallback as in the other methods: the catch returns an empty
                // list, and an empty result gives no sign that construction failed.
                return new List<CQBClasses.Resource>();
            }
        }

        /// <summary>
        /// Builds the machinery list, whose IDs all start with "104". It has nine headers, from
        /// "104101" to "104117", and each is followed by one or two children. Every child row
        /// passes "111105" as its code and 0 as its number, so none of the machinery rows carries a
        /// nonzero value.
        /// </summary>
        public static List<CQBClasses.Resource> ReadResource_Machinery()
        {
            // Gives the same all-or-nothing result as the other methods: one failing constructor
            // sends the call to the empty-list catch.
            try
            {
                // The third and fourth string arguments can differ sharply. Header "104117" passes
                // "DOZERS" and then "OTHER MACHINERY", and its child passes "Site Clearance" and
                // then "Dozer". A lookup on one of these fields will not match text held only in
                // the other. The IDs' last three digits also vary in width: "104101506",
                // "104102910" and "104104202" sit under their headers but do not start at 101.
                return new List<CQBClasses.Resource>
                {
                    new CQBClasses.Resource("104101", "MCEX-1","EXCAVATORS", "EXCAVATORS","-"),
                    new CQBClasses.Resource("104101506", "MCEX-1.01", "Excavation", "Excavaion", "111105", 0,0),
                    new CQBClasses.Resource("104102", "MCTP-1","TIPPERS", "TIPPERS","-"),
                    new CQBClasses.Resource("104102910", "MCTP-1.1", "Tipper-HMP Material Shifting", "Tipper-Material Shifting at HMP", "111105", 0,0),
                    new CQBClasses.Resource("104102911", "MCTP-1.2", "Tipper-CnG Material Shifting", "Tipper-CnG Material", "111105", 0,0),
                    new CQBClasses.Resource("104103", "MCWT-1","WATER TANKERS", "WATER TANKERS","-"),
                    new CQBClasses.Resource("104103101", "MCWT-1.1", "Water Supply", "Water Supply", "111105", 0,0),
                    new CQBClasses.Resource("104104", "MCRO-1","ROLLERS", "ROLLERS","-"),
                    new CQBClasses.Resource("104104101", "MCRO-1.1", "Rolling n Compaction", "Compaction", "111105", 0,0),
                    new CQBClasses.Resource("104104202", "MCRO-1.2", "Asphalt Surface Compaction", "Pneumatic Tyre Roller", "111105", 0,0),
                    new CQBClasses.Resource("104105", "MCGR-1","GRADERS", "GRADERS","-"),
                    new CQBClasses.Resource("104105101", "MCGR-1.1", "Grading", "Grader", "111105", 0,0),
                    new CQBClasses.Resource("104106", "MCGN-1","GENERATORS", "GENERATORS","-"),
                    new CQBClasses.Resource("104106607", "MCGN-1.1", "Power Generation", "Generator", "111105", 0,0),
                    new CQBClasses.Resource("104107", "MCPV-1","PAVERS", "PAVERS","-"),
                    new CQBClasses.Resource("104107101", "MCPV-1.1", "Pavement Finishing", "Pavement Finishing", "111105", 0,0),
                    new CQBClasses.Resource("104109", "MCLO-1","LOADERS", "LOADERS","-"),
                    new CQBClasses.Resource("104109101", "MCLO-1.1", "Mateial Loading", "Front End Loader- Crusher", "111105", 0,0),
                    new CQBClasses.Resource("104117", "MCD","DOZERS", "OTHER MACHINERY","-"),
                    new CQBClasses.Resource("104117112", "MC-15", "Site Clearance", "Dozer", "111105",0,0),
                };

            }
            catch (Exception ex)
            {
                // The catch returns a new empty list, not null. Callers can iterate over the
                // result without a null check even when construction fails.
                return new List<CQBClasses.Resource>();
            }
        }
        /// <summary>
        /// Builds the material-transportation list: one header, "105101", and nine children, all
        /// with 0 as their number. Their codes vary: "101103" for the first row and for the
        /// transit-mixer row, "111105" for the misc row, and "122101" for the rest.
        /// </summary>
        public static List<CQBClasses.Resource> ReadResource_Material_Transportation()
        {
            // This try block uses the same pattern as its siblings. Any constructor exception
            // gives an empty list, never a partial one.
            try
            {
                // The fourth argument "Transportaion" appears on the header and on three children
                // ("105101107", "105101108" and "105101109"). That field does not tell rows apart
                // within this list, so only the first argument separates them.
                return new List<CQBClasses.Resource>
                {
                    new CQBClasses.Resource("105101", "TRAN 1","Transportaion", "Transportaion","-"),
                    new CQBClasses.Resource("105101101", "TRAN 1.01", "Transportation", "Transportation", "101103",0,0),
                    new CQBClasses.Resource("105101102", "TRAN 1.02", "GSB Transportation", "GSB Transportation", "122101", 0,0),
                    new CQBClasses.Resource("105101103", "TRAN 1.03", "WMM Transportation", "WMM Transportation", "122101", 0,0),
                    new CQBClasses.Resource("105101104", "TRAN 1.04", "BC Transportation", "BC Transportation", "122101", 0,0),
                    new CQBClasses.Resource("105101105", "TRAN 1.05", "DBM Transportation", "DBM Transportation", "122101", 0,0),
                    new CQBClasses.Resource("105101106", "TRAN 1.06", "Earth Transportation", "Earth Transportation", "122101", 0,0),
                    new CQBClasses.Resource("105101107", "TRAN 1.07", "Aggregate Transportation", "Transportaion", "122101", 0,0),
                    new CQBClasses.Resource("105101108", "TRAN 1.08", "Concrete Transportaion-Transit Mixer", "Transportaion", "101103", 0,0),
                    new CQBClasses.Resource("105101109", "TRAN 1.09", "Transportaion-Misc", "Transportaion", "111105",0,0),
                };

            }
            catch (Exception ex)
            {
                // As elsewhere, a failure during construction comes back as an empty list, with
                // the exception kept inside this method.
                return new List<CQBClasses.Resource>();
            }
        }
        /// <summary>
        /// Builds the services list, whose IDs start with "106". It has four headers, "106103",
        /// "106104", "106105" and "106161", and the last of these holds most of the children. Their
        /// numbers range from 10 to 850, and their codes include "102101", "121102" and "103104".
        /// </summary>
        public static List<CQBClasses.Resource> ReadResource_Services()
        {
            // The initializer builds as a single unit, so one throwing constructor sends the whole
            // method to the empty-list catch.
            try
            {
                // The second argument cannot be worked out from the ID. "106105103" carries
                // "SER5.2" and "106161122" carries "SER8.27", while the header "106161" carries
                // "SER8". Code that needs one of these values has to read it from the row rather
                // than compute it from the other.
                return new List<CQBClasses.Resource>
                {
                    new CQBClasses.Resource("106103", "SER3","SER-DBM", "SER-DBM","-"),
                    new CQBClasses.Resource("106103101", "SER3.1", "Ser-Laying of DBM", "Ser-Laying of DBM", "102101", 12,0),
                    new CQBClasses.Resource("106104", "SER4","SER-BC", "SER-BC","-"),
                    new CQBClasses.Resource("106104101", "SER4.1", "Ser-Laying of BC", "Ser-Laying of BC", "102101", 12,0),
                    new CQBClasses.Resource("106105", "SER5","SER-PLANT", "SER-PLANT","-"),
                    new CQBClasses.Resource("106105101", "SER5.1", "Ser-BC Production(Plant)", "Ser-BC Production(Plant)", "121102", 10,0),
                    new CQBClasses.Resource("106105103", "SER5.2", "Ser-DBM Production(Plant)", "Ser-DBM Production(Plant)", "121102", 10,0),
                    new CQBClasses.Resource("106105104", "SER5.3", "Ser-Crusher Operation", "Ser-Crusher Operation", "121102", 10,0),
                    new CQBClasses.Resource("106161", "SER8","SER-STRUCTURES", "SER-STRUCTURES","-"),
                    new CQBClasses.Resource("106161101", "SER8.1", "Ser-Concrete Pouring", "Ser-Concrete Pouring", "103104", 220,0),
                    new CQBClasses.Resource("106161102", "SER8.2", "Ser-Concrete Curing", "Ser-Concrete Curing", "103104",25,0),
                    new CQBClasses.Resource("106161103", "SER8.3", "Ser-Concrete- Misc", "Ser-Concrete- Misc", "103104",50,0),
                    new CQBClasses.Resource("106161104", "SER8.4", "Ser-Painting of Structure no.", "Ser-Painting of Structure no.", "103104",250,0),
                    new CQBClasses.Resource("106161109", "SER8.10", "Ser-Mastic Asphalt", "Ser-Mastic Asphalt", "102101",600,0),
                    new CQBClasses.Resource("106161112", "SER8.13", "Ser-Tar Paper Bearing", "Ser-Tar Paper Bearing", "103104",49,0),
                    new CQBClasses.Resource("106161122", "SER8.27", "Ser-Stone Masonry", "Ser-Stone Masonary", "103104",850,0),
                };

            }
            catch (Exception ex)
            {
                // Returns an empty list on failure. Because the result is a new List, callers can
                // still add to it.
                return new List<CQBClasses.Resource>();
            }
        }
        /// <summary>
        /// Builds the financial list, the largest here, whose IDs all start with "107". Its six
        /// headers are machine rent ("107102"), misc expenses, maintenance, interest, depreciation
        /// and plant costs ("107108"). Child numbers run from small fractions such as 1.2793 and
        /// 15.5438 up to 1600. The two rows under "107108" use the five-argument form with
        /// "121102", like the RE panel rows in the material list.
        /// </summary>
        public static List<CQBClasses.Resource> ReadResource_Financial()
        {
            // Gives the same all-or-nothing result as the other methods: if any of the many
            // constructor calls throws, the caller gets an empty list rather than the rows built
            // before the failure.
            try
            {
                // Under "107102", the IDs rise in order but the second-argument codes do not.
                // "107102132" is "MCRE-1.35" and "107102133" is "MCRE-1.34", so sorting by the
                // second argument gives a different order from sorting by ID. The header "107105"
                // passes "MACHINE MAINTAINACE" and "MACHINE Maintenance" as its two names, which
                // again shows that the third and fourth fields can disagree.
                return new List<CQBClasses.Resource>
                {
                    new CQBClasses.Resource("107102", "MCRE-1","MACHINE RENT", "MACHINE RENT","-"),
                    new CQBClasses.Resource("107102103", "MCRE-1.3", "Rent-Tipper", "Rent-Tipper", "111105", 480,0),
                    new CQBClasses.Resource("107102105", "MCRE-1.5", "Rent-Water Tanker", "Rent-Water Tanker", "111105", 220,0),
                    new CQBClasses.Resource("107102106", "MCRE-1.6", "Rent-Grader", "Rent-Grader", "111105", 1000,0),
                    new CQBClasses.Resource("107102107", "MCRE-1.7", "Rent-Generator DG 125 KVA", "Rent-Generator DG 125 KVA", "111105", 400,0),
                    new CQBClasses.Resource("107102108", "MCRE-1.8", "Rent-Sensor Paver", "Rent-Sensor Paver", "111105", 1000,0),
                    new CQBClasses.Resource("107102109", "MCRE-1.9", "Rent-Wet Mix Plant", "Rent-Wet Mix Plant", "111105", 600,0),
                    new CQBClasses.Resource("107102110", "MCRE-1.10", "Rent-Batch Mix Plant", "Rent-Batch Mix Plant", "103104", 32,0),
                    new CQBClasses.Resource("107102111", "MCRE-1.11", "Rent-Front End Loader", "Rent-Front End Loader", "111105", 400,0),
                    new CQBClasses.Resource("107102113", "MCRE-1.14", "Rent-Electric Generator 125 KVA", "Rent-Electric Generator 125 KVA", "111105", 360,0),
                    new CQBClasses.Resource("107102114", "MCRE-1.15", "Rent-Generator DG 40 KVA", "Rent-Generator DG 40 KVA", "111105", 300,0),
                    new CQBClasses.Resource("107102115", "MCRE-1.16", "Rent-Generator DG 500 KVA", "Rent-Generator DG 500 KVA", "111105", 600,0),
                    new CQBClasses.Resource("107102116", "MCRE-1.18", "Rent-Front End Loader-HMP", "Rent-Front End Loader-HMP", "111105", 480,0),
                    new CQBClasses.Resource("107102117", "MCRE-1.19", "Rent-Pneumatic Tyre Roller", "Rent-Pneumatic Tyre Roller", "111105", 1000,0),
                    new CQBClasses.Resource("107102118", "MCRE-1.20", "Rent-Generator DG 110 KVA", "Rent-Generator DG 110 KVA", "111105", 500,0),
                    new CQBClasses.Resource("107102119", "MCRE-1.21", "Rent-Generator DG 750 KVA", "Rent-Generator DG 750 KVA", "111105", 1000,0),
                    new CQBClasses.Resource("107102123", "MCRE-1.25", "Rent-Concrete Transit Mixer", "Rent-Concrete Transit Mixer", "111105", 480,0),
                    new CQBClasses.Resource("107102130", "MCRE-1.32", "Rent-Soil Compactor-HRS", "Rent-Soil Compactor-HRS", "111105", 350,0),
                    new CQBClasses.Resource("107102132", "MCRE-1.35", "Rent-Excavator-200-50", "Rent-Excavator-200-50", "111105", 1000,0),
                    new CQBClasses.Resource("107102133", "MCRE-1.34", "Rent-Excavator-200-40", "Rent-Excavator-200-40", "111105", 1000,0),
                    new CQBClasses.Resource("107102134", "MCRE-1.36", "Rent-Excavator-PC200", "Rent-Excavator-PC200", "111105", 1600,0),
                    new CQBClasses.Resource("107102135", "MCRE-1.37", "Rent-Water Tanker-2516", "Rent-Water Tanker-2516", "111105", 220,0),
                    new CQBClasses.Resource("107102136", "MCRE-1.38", "Rent-Water Tanker-2518", "Rent-Water Tanker-2518", "111105", 230,0),
                    new CQBClasses.Resource("107102137", "MCRE-1.39", "Rent-Water Tanker-2523", "Rent-Water Tanker-2523", "111105", 220,0),
                    new CQBClasses.Resource("107102138", "MCRE-1.401", "Rent-PTR-GRW15", "Rent-PTR-GRW15", "111105", 1000,0),
                    new CQBClasses.Resource("107102139", "MCRE-1.41", "Rent-PTR-PT220", "Rent-PTR-PT220", "111105", 1200,0),
                    new CQBClasses.Resource("107102140", "MCRE-1.42", "Rent-GRADER-120K2", "Rent-GRADER-120K2", "111105", 1000,0),
                    new CQBClasses.Resource("107102141", "MCRE-1.43", "Rent-GRADER-845B", "Rent-GRADER-845B", "111105", 1300,0),
                    new CQBClasses.Resource("107102142", "MCRE-1.44", "Rent-Sensor Paver-4360IR", "Rent-Sensor Paver-4360IR", "111105", 1000,0),
                    new CQBClasses.Resource("107102143", "MCRE-1.45", "Rent-Sensor Paver-P5320B", "Rent-Sensor Paver-P5320B", "111105", 1300,0),
                    new CQBClasses.Resource("107102145", "MCRE-1.47", "Rent-Vibratory Roller-DD 3364", "Rent-Vibratory Roller-DD 3664", "111105", 360,0),
                    new CQBClasses.Resource("107102147", "MCRE-1.50", "Rent-Front End Loader-Caterpillar 950G", "Rent-Front End Loader-Caterpillar 950G", "111105", 450,0),
                    new CQBClasses.Resource("107102148", "MCRE-1.51", "Rent-Front End Loader-Volvo L120E", "Rent-Front End Loader-Volvo L120E", "111105", 430,0),
                    new CQBClasses.Resource("107102149", "MCRE-1.52", "Rent-Soil Compactor- CS533E", "Rent-Soil Compactor- CS533E", "111105", 400,0),
                    new CQBClasses.Resource("107102150", "MCRE-1.53", "Rent-Soil Compactor- SD110", "Rent-Soil Compactor- SD110", "111105", 350,0),
                    new CQBClasses.Resource("107102160", "MCRE-1.63", "Rent-Front End Loader-HMP(DBM VG-30)", "Rent-Front End Loader-HMP(DBM VG-30)", "111105", 360,0),
                    new CQBClasses.Resource("107102161", "MCRE-1.64", "Rent-DOZER-80HP", "MACHINE RENT", "111105", 700,0),
                    new CQBClasses.Resource("107104", "MCMIS-1","MISC EXPENSES", "MISC EXPENSES","-"),
                    new CQBClasses.Resource("107104101", "MCMIS-1.1", "Compensation-Earth", "Compensation-Earth", "103104", 41,0),
                    new CQBClasses.Resource("107104102", "MCMIS-1.2", "Royalty Charges-Earth", "Royalty Charges-Earth", "103104", 166,0),
                    new CQBClasses.Resource("107104104", "MCMIS-1.4", "Land Rent For BMP Plant", "Land Rent For BMP Plant", "111101", 547.95,0),
                    new CQBClasses.Resource("107104105", "MCMIS-1.5", "Bouser Unloading Cost", "Bouser Unloading Cost", "121102", 176.760,0),
                    new CQBClasses.Resource("107104109", "MCMIS-1.9", "Machine Foundation-Crusher", "Machine Foundation-Crusher", "121102", 1.2793,0),
                    new CQBClasses.Resource("107104110", "MCMIS-1.10", "Royalty-Crusher", "Royalty-Crusher", "121102", 29.17,0),
                    new CQBClasses.Resource("107104111", "MCMIS-1.11", "Quarrying and Feeding", "Quarrying and Feeding", "121102", 88,0),
                    new CQBClasses.Resource("107104112", "MCMIS-1.12", "Royalty and Surcharge For Crusher", "Royalty and Surcharge For Crusher", "121102", 106.670,0),
                    new CQBClasses.Resource("107104113", "MCMIS-1.13", "Machine Foundation-HMP", "Machine Foundation-HMP", "121102", 3.43,0),
                    new CQBClasses.Resource("107104114", "MCMIS-1.14", "Loading Unloading Cost for Hywa", "Loading Unloading Cost for Hywa", "111105", 480,0),
                    new CQBClasses.Resource("107104115", "MCMIS-1.15", "Item Finishing Cost", "Item Finishing Cost", "103104", 15,0),
                    new CQBClasses.Resource("107105", "MCMA-1","MACHINE MAINTAINACE", "MACHINE Maintenance","-"),
                    new CQBClasses.Resource("107105101", "MCMA-1.1", "Maintanance-BMP", "Maintanance-BMP", "103104", 5,0),
                    new CQBClasses.Resource("107105102", "MCMA-1.2", "Maintanance-HMP", "Maintanance-HMP", "121102", 10,0),
                    new CQBClasses.Resource("107105103", "MCMA-1.3", "Maintenance-DG  40 KVA", "Maintenance-DG  40 KVA", "111105", 119.550,0),
                    new CQBClasses.Resource("107105104", "MCMA-1.4", "Maintenance-DG 110 KVA", "Maintenance-DG 110 KVA", "111105", 394.50,0),
                    new CQBClasses.Resource("107105105", "MCMA-1.5", "Maintenance-DG 500 KVA", "Maintenance-DG 500 KVA", "111105", 729,0),
                    new CQBClasses.Resource("107105106", "MCMA-1.6", "Maintenance-DG 750 KVA", "Maintenance-DG 750 KVA", "111105", 1108.50,0),
                    new CQBClasses.Resource("107106", "MCIN","MACHINE INTEREST", "MACHINE INTEREST","-"),
                    new CQBClasses.Resource("107106101", "MCIN-1.1", "Interest-Crusher", "Interest-Crusher", "121102", 15.5438,0),
                    new CQBClasses.Resource("107106102", "MCIN-1.2", "Interest-HMP", "Interest-HMP", "121102", 30.86,0),
                    new CQBClasses.Resource("107107", "MCDE","MACHINE DEPRECIATION", "MACHINE DEPRECIATION","-"),
                    new CQBClasses.Resource("107107101", "MCDE-1.1", "Depreciation-Crusher", "Depreciation-Crusher", "121102", 14.3924,0),
                    new CQBClasses.Resource("107107102", "MCDE-1.2", "Depreciation-HMP", "Depreciation-HMP", "121102", 28.57,0),
                    new CQBClasses.Resource("107108", "PLT","PLANT COSTS", "PLANT COSTS","-"),
                    new CQBClasses.Resource("107108101", "PLT-1.1", "CRUSHER", "CRUSHER", "121102"),
                    new CQBClasses.Resource("107108102", "PLT-1.2", "HMP", "HMP", "121102"),
                };

            }
            catch (Exception ex)
            {
                // The catch returns a fresh empty list here too. A failure in this large
                // initializer therefore leaves the caller with no financial rows at all.
                return new List<CQBClasses.Resource>();
            }
        }

        /// <summary>
        /// Returns the B2B list, whose initializer contains no rows. The try path and the catch
        /// path both produce an empty, non-null list, so every call yields a list with a Count of
        /// 0.
        /// </summary>
        public static List<CQBClasses.Resource> ReadResource_B2B()
        {
            // Wraps an initializer that makes no constructor calls, keeping the same shape as the
            // other methods.
            try
            {
                // This initializer has no entries, so the new list starts and stays empty until a
                // caller adds to it.
                return new List<CQBClasses.Resource>
                {
                };

            }
            catch (Exception ex)
            {
                // Reached only if creating the empty list throws. It returns another empty list,
                // so both paths give the same result.
                return new List<CQBClasses.Resource>();
            }
        }

    }
}
