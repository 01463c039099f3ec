/*
 * Builds an in-memory cost catalogue for road and bridge works from literal data. It has three
 * parts: resources with a unit and a rate, composition rows that break one resource into
 * quantities of others, and a unit table. ReadResource gathers seven category readers into one
 * list and passes it to Resources. ReadResComp folds flat parent-child rows into one
 * ResComposition per parent, each holding a ResQty list, and passes them to ResCompositions, while
 * ReadUnits passes its list to Units. The loaders are linked only by shared ID strings, six-digit
 * for groups and units and nine-digit for members, and ReadResComp never looks those IDs up.
 * Because a child can itself be a parent, a finished item reaches materials through nested levels,
 * for example bridge item, then concrete grade, then transport, then tipper rent and diesel.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// A static holder with no fields of its own: every method works from literals in its own body.
    /// Each call builds new lists and hands them on again, so calling a loader twice passes the
    /// same rows to its store a second time. How such repeats are treated is up to Resources,
    /// ResCompositions or Units, whose code is not here.
    /// </summary>
    public static class PTM_DemoProject
    {
        /// <summary>
        /// Loads every resource group in a fixed order, then adds them to Resources in one call.
        /// CheckAllGrps runs only once the whole list is present.
        /// </summary>
        public static void ReadResource()
        {

            try
            {

                // Categories are appended in call order, so the list reaching Resources holds
                // materials first and finished work items last. Within each reader a six-digit
                // group row is added before the nine-digit rows whose first six digits match it,
                // and that order carries through into the combined list.
                List<CQBClasses.Resource> ltrTemp = new List<CQBClasses.Resource>();

                // Each reader catches its own errors, shows a message box and returns an empty
                // list, so one failing category drops out while the rest still load.
                ltrTemp.AddRange(ReadResourceMaterial());
                // The readers run one after another on the calling thread. If one of them reaches
                // its catch, MessageBox.Show blocks until the user closes the box, so the next
                // category is read only after that.
                ltrTemp.AddRange(ReadResourceManPower());
                ltrTemp.AddRange(ReadResourceMachinery());
                // Transport rows sit between machinery and services here. Composition rows name
                // IDs by string and never consult Resources, so this order has no effect on which
                // compositions can refer to them.
                ltrTemp.AddRange(ReadResourceTranspotation());
                ltrTemp.AddRange(ReadResourceServices());
                ltrTemp.AddRange(ReadResourceFincial());
                // Finished work items go last. No ReadResComp row names a 110 ID as a child, so
                // these items sit at the top of every composition chain they start, reaching
                // services, plant, machines and materials through the lower levels.
                ltrTemp.AddRange(ReadResourceFinalRes());


                // Exceptions here or in CheckAllGrps hit the empty catch below, with no message,
                // unlike the category readers.
                Resources.AddRange(ltrTemp);
                // CheckAllGrps runs once per ReadResource call, even when some categories came
                // back empty after their own errors, so it works on whatever did load.
                Resources.CheckAllGrps();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The Resource arguments are ID, code, short name, description, unit ID and rate. Unit IDs
        /// refer to entries made in ReadUnits, for example "121102" for MT.
        /// </summary>
        public static List<CQBClasses.Resource> ReadResourceMaterial()
        {
            try
            {
                // The list is local and is returned whole. Rows added before a failure are thrown
                // away with it, because the catch returns a new empty list rather than this one.
                List<CQBClasses.Resource> ltrTemp = new List<CQBClasses.Resource>();

                // Group rows have a six-digit ID, unit "-" and rate 0. The nine-digit child IDs
                // that follow start with their group's ID, for example 101102102 under 101102.
                ltrTemp.Add(new CQBClasses.Resource("101102", "MAT2", "GRANULAR", "GRANULAR", "-", 0)); // Add "-" to make it Group
                // Rate is per the row's unit, so 353.922 is per MT (121102).
                ltrTemp.Add(new CQBClasses.Resource("101102102", "MAT2.2", "Agg-25", "Aggregate- 25 mm", "121102", 353.922));
                ltrTemp.Add(new CQBClasses.Resource("101102103", "MAT2.3", "Agg-20", "Aggregate- 20 mm", "121102", 353.9200));
                ltrTemp.Add(new CQBClasses.Resource("101102104", "MAT2.4", "Agg-10", "Aggregate- 10 mm", "121102", 353.922));
                ltrTemp.Add(new CQBClasses.Resource("101102105", "MAT2.5", "Agg-5", "Aggregate- 5 mm", "121102", 353.922));
                // Aggregate filler is 6000 per MT. BC and DBM each take 0.02 MT of it per MT of
                // mix, which is 120 per MT at this rate.
                ltrTemp.Add(new CQBClasses.Resource("101102106", "MAT2.6", "Aggregate Filler", "AggregateFiller", "121102", 6000));
                // Sand is priced per MT, and concrete grades take it by weight. M-25, for example,
                // takes 0.5267 MT, about 558.34 at 1060.071.
                ltrTemp.Add(new CQBClasses.Resource("101102107", "MAT2.7", "Sand", "Sand", "121102", 1060.071));
                ltrTemp.Add(new CQBClasses.Resource("101102114", "MAT2.14", "Stone Boulder", "Stone Boulder", "121102", 353.922));
                ltrTemp.Add(new CQBClasses.Resource("101102115", "MAT2.15", "Boulder Apron", "Boulder Aprone", "121102", 90));
                ltrTemp.Add(new CQBClasses.Resource("101102117", "MAT2.17", "Natural Sand", "Natural Sand", "121102", 400));
                ltrTemp.Add(new CQBClasses.Resource("101102118", "MAT2.18", "Crushing Sand", "Crushing Sand", "121102", 353.92));
                // MURUM is the one granular row priced per CUM (103104) rather than MT. Its
                // composition, sequence 149 and 150, adds 41 of compensation and 166 of royalty,
                // both per CUM, which sums to 207 per CUM. The earthwork items take 1 CUM of it
                // per CUM of work.
                ltrTemp.Add(new CQBClasses.Resource("101102119", "MAT2.19", "MURUM", "MURUM", "103104", 208));
                // GSB material is per MT. The filter-media items such as 110116136 and 110116144
                // take 1 MT of it for each CUM of work, so 353.92 per CUM before labour and
                // machine shares.
                ltrTemp.Add(new CQBClasses.Resource("101102120", "MAT2.20", "GSB-Granular Crushed Material", "Granular Crushed Material-GSB", "121102", 353.92));
                // Most zero-rate entries here, such as WMM, concrete and composites, are given a
                // breakdown in ReadResComp. The RE panel rows are zero with none.
                ltrTemp.Add(new CQBClasses.Resource("101102121", "MAT2.21", "WMM-Granular Crushed Material", "WMM-Granular Crushed Material", "121102", 0));
                ltrTemp.Add(new CQBClasses.Resource("101102122", "MAT2.212", "Aggregate- 40mm", "Aggregate- 40 mm", "121102", 500));
                ltrTemp.Add(new CQBClasses.Resource("101103", "MAT3", "CEMENT", "CEMENT", "-", 0)); // Add "-" to make it Group
                // Cement is priced per Kg (121101), so concrete breakdowns give cement in Kg, from
                // 290 Kg for M-15 up to 400 Kg for M-40, each at this rate of 6. The concrete rows
                // use only 101103101, and PPC (101103103) appears in the RRM composite instead.
                ltrTemp.Add(new CQBClasses.Resource("101103101", "MAT 3.1", "Cement-43 Grade OPC", "Cement-43 Grade OPC", "121101", 6));
                ltrTemp.Add(new CQBClasses.Resource("101103102", "MAT 3.2", "Cement-53 Grade OPC", "Cement-53 Grade OPC", "121101", 6));
                ltrTemp.Add(new CQBClasses.Resource("101103103", "MAT 3.3", "Cement-53 Grade PPC", "Cement-53 Grade PPC", "121101", 5));
                ltrTemp.Add(new CQBClasses.Resource("101103104", "MAT3.4", "GGBS", "GGBS", "121101", 3.11));
                ltrTemp.Add(new CQBClasses.Resource("101103105", "MAT 3.5", "FLYASH", "FLYASH", "121101", 1.10));
                ltrTemp.Add(new CQBClasses.Resource("101104", "MAT4", "BITUMEN", "BITUMEN", "-", 0)); // Add "-" to make it Group
                // Bitumen VG40 is priced per MT. BC takes 0.054 MT per MT of mix, 2250.936 at this
                // rate, and DBM takes 0.045 MT, 1875.78.
                ltrTemp.Add(new CQBClasses.Resource("101104102", "MAT4.2", "BITUMEN - VG40", "BITUMEN - VG40", "121102", 41684));
                // BC - VG40 is rated 0 because its thirteen composition rows, sequence 83 to 95,
                // carry its cost: generator, HMP plant, plant service, unloading, loader,
                // transport, three aggregates, filler, bitumen and two oils. The aggregate shares
                // 0.28, 0.30 and 0.40 plus 0.02 of filler add to exactly 1.00 MT per MT of BC.
                ltrTemp.Add(new CQBClasses.Resource("101104104", "MAT4.4", "BC - VG40", "BC - VG40", "121102", 0));
                // DBM - VG40 gets eight composition rows, and its aggregates and filler also add
                // to 1.00 MT per MT: 0.40 of 5 mm, 0.28 of 10 mm, 0.30 of 25 mm and 0.02 of
                // filler. Its bitumen share of 0.045 MT is lower than BC's 0.054.
                ltrTemp.Add(new CQBClasses.Resource("101104106", "MAT4.6", "DBM - VG40", "DBM - VG40", "121102", 0));
                ltrTemp.Add(new CQBClasses.Resource("101104107", "MAT4.7", "Bitumen Emulsion Rapid Setting", "Bitumen Emulsion Rapid Setting", "121102", 23618.11));
                ltrTemp.Add(new CQBClasses.Resource("101104108", "MAT4.8", "Bitumen Emulsion Slow Setting", "Bitumen Emulsion Slow Setting", "103104", 25846.11));
                ltrTemp.Add(new CQBClasses.Resource("101105", "MAT5", "CONCRETE", "CONCRETE", "-", 0)); // Add "-" to make it Group
                // Concrete grades have no catalogue rate. Each one's contents are listed under the
                // same ID in ReadResComp.
                ltrTemp.Add(new CQBClasses.Resource("101105202", "MAT5.2", "Conc.M-15", "M-15 Concrete", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("101105303", "MAT5.3", "Conc.M-20", "M-20 Concrete", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("101105404", "MAT5.4", "Conc.M-25", "M-25 Concrete", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("101105505", "MAT5.5", "Conc.M-30", "M-30 Concrete", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("101105606", "MAT5.6", "Conc.M-35", "M-35 Concrete", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("101105707", "MAT5.7", "Conc.M-40", "M-40 Concrete", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("101106", "MAT6", "CONSTRUCTION CHEMICAL", "CONSTRUCTION CHEMICAL", "-", 0)); // Add "-" to make it Group
                // Admixture is per L at 40. M-30, M-35 and M-40 take 3.33 L per CUM, which is
                // 133.2, while M-15 takes 2.61 L (104.4) and M-20 2.56 L (102.4).
                ltrTemp.Add(new CQBClasses.Resource("101106101", "MAT6.1", "Admixture", "Admixture", "103101", 40));
                ltrTemp.Add(new CQBClasses.Resource("101112", "Coupler 1", "REINFORCEMENT AND COUPLER", "REINFORCEMENT AND COUPLER", "-", 0)); // Add "-" to make it Group
                ltrTemp.Add(new CQBClasses.Resource("101112101", "Copuler 1.01", "TMT BAR", "TMT BAR", "121101", 48.576));
                ltrTemp.Add(new CQBClasses.Resource("101113", "Rein 1", "MS MATERIAL", "MS MATERIAL", "-", 0)); // Add "-" to make it Group
                // Unit 101101 is M, unlike the Kg-based MS bracket below.
                ltrTemp.Add(new CQBClasses.Resource("101113123", "Rein 1.23", "M.S. PIPE", "M.S. PIPE", "101101", 200));
                // The bracket is priced per Kg at 400. Crash-barrier rows take 1 of it beside 1 M
                // of pipe at 200, so these two children give 600 per unit of barrier.
                ltrTemp.Add(new CQBClasses.Resource("101113124", "Rein 1.77", "M.S. BRACKET", "M.S. BRACKET", "121101", 400));
                ltrTemp.Add(new CQBClasses.Resource("101115", "Bearing 1", "BEARING", "BEARING", "-", 0)); // Add "-" to make it Group
                ltrTemp.Add(new CQBClasses.Resource("101115114", "Bearing 1.14", "Bearing Plate 12T13", "Bearing Plate 12T13", "131102", 885));
                ltrTemp.Add(new CQBClasses.Resource("101115121", "Bearing 1.21", "M.S. Anchor Sleeves 50mm X 215mm", "M.S. Anchor Sleeves 50mm X 215mm", "131102", 1150));
                ltrTemp.Add(new CQBClasses.Resource("101119", "Other 1", "OTHER", "OTHER", "-", 0)); // Add "-" to make it Group
                ltrTemp.Add(new CQBClasses.Resource("101119115", "Other 1.15", "Hessian Cloth (KG)", "Hessian Cloth (KG)", "121101", 24.15));
                ltrTemp.Add(new CQBClasses.Resource("101119116", "Other 1.16", "HDPE Sheathing 84mm ID", "HDPE Sheathing 84mm ID", "101101", 100.30));
                // Drainage spouts cost 1500 Each. The culvert and minor-bridge spout items,
                // 110112115 and 110116134, take 1 per Nos, which is 1500 per spout item.
                ltrTemp.Add(new CQBClasses.Resource("101119119", "Other 1.19", "Mat-Drainage Spouts", "Mat-Drainage Spouts", "131102", 1500));
                // PVC pipe uses unit 101105, which ReadUnits names FT, so its rate of 100 is per
                // foot. Each weep-hole item takes 1 unit of it, 100 per hole.
                ltrTemp.Add(new CQBClasses.Resource("101119123", "Other 1.23", "PVC Pipe 100mm", "PVC Pipe 100mm", "101105", 100));
                ltrTemp.Add(new CQBClasses.Resource("101119132", "Other 1.32", "Non Shrink Powder Admix for Grouting", "Non Shrink Powder Admix for Grouting", "121101", 190.40));
                // Binding wire at 50 per Kg is the single child of Mat-HYSD, at 11 Kg per MT. That
                // comes to 550 per MT of Mat-HYSD.
                ltrTemp.Add(new CQBClasses.Resource("101119135", "Other 1.35", "Binding(Centering) wire", "Binding(Centering) wire", "121101", 50));
                // Water is per L at 0.11. Compacted earth and filter items take 60 L per CUM
                // (6.6), excavation items 20 L (2.2), and concrete grades between 144 and 160 L.
                ltrTemp.Add(new CQBClasses.Resource("101119137", "MISC1.1", "Water", "Water", "103101", 0.11));
                // Both oils are priced per L. BC takes 6.5 L of furnace oil (189.215) and 0.54 L
                // of low density oil (26.4708) per MT. DBM takes 0.45 L of low density oil
                // (22.059) and has no furnace oil row.
                ltrTemp.Add(new CQBClasses.Resource("101119143", "MISC1.7", "Furnace Oil", "Furnace Oil", "103101", 29.11));
                ltrTemp.Add(new CQBClasses.Resource("101119144", "MISC1.8", "Low density oil", "Low density oil", "103101", 49.02));
                ltrTemp.Add(new CQBClasses.Resource("101120", "Composite 1", "COMPOSITES", "COMPOSITES", "-", 0)); // Add "-" to make it Group
                // Mat-HYSD is per MT. Each reinforcement item takes 1 MT of it plus 1 Day of
                // steel-binding labour, so 550 + 6000 = 6550 per MT of reinforcement from those
                // two rows.
                ltrTemp.Add(new CQBClasses.Resource("101120119", "Composite 1.19", "Mat-HYSD", "Mat-HYSD", "121102", 0));
                // Stone pitch is per CUM and holds 2.8889 MT of boulder apron at 90, about 260.00
                // per CUM. Pitching and apron items take 1.25 CUM of it per CUM of work.
                ltrTemp.Add(new CQBClasses.Resource("101120127", "Composite 1.27", "Mat-STONE-PITCH", "Mat-STONE-PITCH", "103104", 0));
                // RRM, per CUM, combines 1.65 MT of boulder apron (148.5), 112.765 Kg of PPC
                // cement (563.825) and 0.565 MT of crushing sand (199.9648). Its stone-boulder row
                // has quantity 0. The total is about 912.29 per CUM.
                ltrTemp.Add(new CQBClasses.Resource("101120134", "Composite 1.34", "Mat-RRM", "Mat-RRM", "103104", 0));
                // The crash-barrier composite is per M. It takes 1 M of pipe and 1 Kg of bracket,
                // and M-40 concrete at 0 CUM, so the concrete child is present but adds nothing.
                ltrTemp.Add(new CQBClasses.Resource("101120137", "Composite 1.37", "Mat-Crash-Barrier", "Mat-Crash-Barrier", "101101", 0));
                // Mat-WMM, per CUM, is built from 0.007 Hrs of generator, 0.00714 Hrs of water
                // tanker, 60 L of water and 0.0167 Hrs of loading. Its tanker row names WT-2518,
                // but the link it makes is to the single 104103101 composition, which holds the
                // WT-2516 rows.
                ltrTemp.Add(new CQBClasses.Resource("101120143", "Composite 1.13", "Mat-WMM", "Mat-WMM", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("101121", "MachGrp119", "FUELS", "FUELS", "-", 0)); // Add "-" to make it Group
                // Diesel at 85 per L appears in each machine-variant breakdown in ReadResComp and
                // in each transport breakdown. A change here therefore moves roller, tanker,
                // grader, excavator, generator, paver, loader, dozer, tipper and transport costs
                // together.
                ltrTemp.Add(new CQBClasses.Resource("101121101", "MachReq1.2", "DIESEL", "DIESEL", "103101", 85));
                ltrTemp.Add(new CQBClasses.Resource("101121102", "MachReq1.3", "Engine Oil", "Engine Oil", "103101", 200));
                ltrTemp.Add(new CQBClasses.Resource("101122", "REP", "RE PANEL", "RE PANEL", "-", 0)); // Add "-" to make it Group
                // RE panel rows are per SQM (102101) and rated 0.
                ltrTemp.Add(new CQBClasses.Resource("101122101", "REP1.01", "RE_PANEL_A", "RE_PANEL_A", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122102", "REP1.02", "RE_PANEL_AH", "RE_PANEL_AH", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122103", "REP1.03", "RE_PANEL_B", "RE_PANEL_B", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122104", "REP1.04", "RE_PANEL_BH", "RE_PANEL_BH", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122105", "REP1.05", "RE_PANEL_STA", "RE_PANEL_STA", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122106", "REP1.06", "RE_PANEL_STB", "RE_PANEL_STB", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122107", "REP1.07", "RE_PANEL_STC", "RE_PANEL_STC", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122108", "REP1.08", "RE_PANEL_STD", "RE_PANEL_STD", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122109", "REP1.09", "RE_PANEL_LTA", "LTA", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122110", "REP1.10", "RE_PANEL_LTB", "RE_PANEL_LTB", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122111", "REP1.11", "RE_PANEL_LTC", "RE_PANEL_LTC", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122112", "REP1.12", "RE_PANEL_LTD", "RE_PANEL_LTD", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122113", "REP1.13", "RE_PANEL_Logo", "RE_PANEL_Logo", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122114", "REP1.14", "RE_PANEL_CR(S)", "RE_PANEL_CR(S)", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122115", "REP1.15", "RE_PANEL_CR(I)", "RE_PANEL_CR(I)", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("101122116", "REP1.16", "RE_PANEL_CUT PANEL", "RE_PANEL_CUT PANEL", "102101", 0));

                return ltrTemp;
            }
            catch (Exception ex)
            {
                // Only the exception's Message text is shown. The exception type and stack trace
                // are not reported anywhere in this method.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return new List<CQBClasses.Resource>();
            }
        }

        /// <summary>
        /// Labour rates are per Day (111101).
        /// </summary>
        public static List<CQBClasses.Resource> ReadResourceManPower()
        {
            try
            {
                List<CQBClasses.Resource> ltrTemp = new List<CQBClasses.Resource>();

                ltrTemp.Add(new CQBClasses.Resource("103101", "MAN1", "LABOUR", "LABOUR", "-", 0)); // Add "-" to make it Group
                // Labour is per Day, and work items take small fractions of it. Embankment, for
                // example, takes 0.008 Day of unskilled labour (2.8) and 0.001 Day of supervisor
                // (0.72) per CUM.
                ltrTemp.Add(new CQBClasses.Resource("103101101", "MAN1.1", "Unskilled Labour", "Unskilled Labour", "111101", 350));
                ltrTemp.Add(new CQBClasses.Resource("103101102", "MAN1.2", "Supervisor", "Supervisor", "111101", 720));
                // Steel-binding labour is 6000 per Day. Each reinforcement item takes 1 unit of it
                // per MT of steel, the larger part of the 6550 per MT from those items' rows.
                ltrTemp.Add(new CQBClasses.Resource("103101106", "MAN1.6", "Labour for Steel Binding", "Labour For Steel Binding", "111101", 6000));
                // Pitching labour at 200 per Day is taken as 1 unit per CUM by each pitching and
                // flexible-apron item, beside 1.25 CUM of stone pitch.
                ltrTemp.Add(new CQBClasses.Resource("103101107", "MAN1.7", "Labour for Pitching", "Labour For Pitching", "111101", 200));

                return ltrTemp;
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message);
                return new List<CQBClasses.Resource>();
            }
        }

        /// <summary>
        /// Every machinery item is rated 0 per Hrs. Its cost lies in per-variant diesel and rent
        /// rows in ReadResComp, such as "VR-DD 3364" for 104104101.
        /// </summary>
        public static List<CQBClasses.Resource> ReadResourceMachinery()
        {
            try
            {
                List<CQBClasses.Resource> ltrTemp = new List<CQBClasses.Resource>();

                ltrTemp.Add(new CQBClasses.Resource("104101", "MCEX-1", "EXCAVATORS", "EXCAVATORS", "-", 0)); // Add "-" to make it Group
                // Excavation takes its composition from variant EX 200- 40, the first listed under
                // 104101506, starting at sequence 214. That variant is 1 Hrs of rent at 1000, 13 L
                // of diesel (1105) and 0.3 L of engine oil (60), totalling 2165 per Hrs.
                ltrTemp.Add(new CQBClasses.Resource("104101506", "MCEX-1.01", "Excavation", "Excavaion", "111105", 0));
                ltrTemp.Add(new CQBClasses.Resource("104102", "MCTP-1", "TIPPERS", "TIPPERS", "-", 0)); // Add "-" to make it Group
                // Both tipper items list the same pair of rows: 1 Hrs of tipper rent at 480 and 7
                // L of diesel (595), so each comes to 1075 per Hrs. Site clearance takes 0.0009
                // Hrs of the CnG one, about 0.97 per SQM.
                ltrTemp.Add(new CQBClasses.Resource("104102910", "MCTP-1.1", "Tipper-HMP Material Shifting", "Tipper-Material Shifting at HMP", "111105", 0));
                ltrTemp.Add(new CQBClasses.Resource("104102911", "MCTP-1.2", "Tipper-CnG Material Shifting", "Tipper-CnG Material", "111105", 0));
                ltrTemp.Add(new CQBClasses.Resource("104103", "MCWT-1", "WATER TANKERS", "WATER TANKERS", "-", 0)); // Add "-" to make it Group
                // Water supply stores the WT-2516 breakdown: 6 L of diesel (510) and 1 Hrs of rent
                // at 220, 730 per Hrs, plus a zero water row. Earthwork items take 0.0071 Hrs of
                // it, about 5.18 per CUM.
                ltrTemp.Add(new CQBClasses.Resource("104103101", "MCWT-1.1", "Water Supply", "Water Supply", "111105", 0));
                ltrTemp.Add(new CQBClasses.Resource("104104", "MCRO-1", "ROLLERS", "ROLLERS", "-", 0)); // Add "-" to make it Group
                // The roller has one variant, VR-DD 3364: 9 L of diesel (765) and 1 Hrs of rent at
                // 360, which is 1125 per Hrs. Compacted items take 0.0125 Hrs of it, about 14.06
                // per CUM.
                ltrTemp.Add(new CQBClasses.Resource("104104101", "MCRO-1.1", "Rolling n Compaction", "Compaction", "111105", 0));
                // For 104104202 the first variant listed is PTR-PT220 (sequence 511 and 512). Its
                // composition is 8 L of diesel (680) and the 1200 rent row, 1880 per Hrs, and the
                // PTR-GRW15 rows do not reach the store.
                ltrTemp.Add(new CQBClasses.Resource("104104202", "MCRO-1.2", "Asphalt Surface Compaction", "Pneumatic Tyre Roller", "111105", 0));
                ltrTemp.Add(new CQBClasses.Resource("104105", "MCGR-1", "GRADERS", "GRADERS", "-", 0)); // Add "-" to make it Group
                // The grader composition comes from Grader 80 HP, the first variant listed under
                // 104105101 (sequence 155 and 156). It is 10 L of diesel (850) and 1 Hrs of the
                // 107102161 rent at 700, 1550 per Hrs. Rows naming GR-120K2 as the child variant
                // still link to this one stored composition.
                ltrTemp.Add(new CQBClasses.Resource("104105101", "MCGR-1.1", "Grading", "Grader", "111105", 0));
                ltrTemp.Add(new CQBClasses.Resource("104106", "MCGN-1", "GENERATORS", "GENERATORS", "-", 0)); // Add "-" to make it Group
                // The generator composition comes from DG 500 (sequence 389 to 391), the first of
                // six variants listed. It is 729 of maintenance, 600 of rent and 60 L of diesel
                // (5100), which is 6429 per Hrs. BC takes 0.01 Hrs of it (64.29) and Mat-WMM 0.007
                // Hrs (about 45.00).
                ltrTemp.Add(new CQBClasses.Resource("104106607", "MCGN-1.1", "Power Generation", "Generator", "111105", 0));
                ltrTemp.Add(new CQBClasses.Resource("104107", "MCPV-1", "PAVERS", "PAVERS", "-", 0)); // Add "-" to make it Group
                // The paver stores its first variant, SP-P5320B: rent at 1300 and 12 L of diesel
                // (1020), 2320 per Hrs. The SP-4360IR rows are listed after it and do not reach
                // the store.
                ltrTemp.Add(new CQBClasses.Resource("104107101", "MCPV-1.1", "Pavement Finishing", "Pavement Finishing", "111105", 0));
                ltrTemp.Add(new CQBClasses.Resource("104109", "MCLO-1", "LOADERS", "LOADERS", "-", 0)); // Add "-" to make it Group
                // The loader has a single breakdown, sequence 284 and 285: 1 Hrs of rent at 400
                // and 10 L of diesel (850), 1250 per Hrs. BC takes 0.006 Hrs of it, 7.5 per MT.
                ltrTemp.Add(new CQBClasses.Resource("104109101", "MCLO-1.1", "Mateial Loading", "Front End Loader- Crusher", "111105", 0));
                ltrTemp.Add(new CQBClasses.Resource("104117", "MCD", "DOZERS", "OTHER MACHINERY", "-", 0)); // Add "-" to make it Group
                // Site clearance's dozer resolves to the Dozer 140HP rows: 12 L of diesel (1020)
                // and 1 Hrs of the 107102161 rent at 700, 1720 per Hrs. At 0.002 Hrs per SQM of
                // clearing that is 3.44.
                ltrTemp.Add(new CQBClasses.Resource("104117112", "MC-15", "Site Clearance", "Dozer", "111105", 0));

                return ltrTemp;
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message);
                return new List<CQBClasses.Resource>();
            }
        }

        /// <summary>
        /// 105101101 is in Hrs, while the material-specific transports are in MT.KM (122101).
        /// </summary>
        public static List<CQBClasses.Resource> ReadResourceTranspotation()
        {
            try
            {
                List<CQBClasses.Resource> ltrTemp = new List<CQBClasses.Resource>();

                ltrTemp.Add(new CQBClasses.Resource("105101", "TRAN 1", "Transportaion", "Transportaion", "-", 0)); // Add "-" to make it Group
                // General transport is per Hrs. Its composition, sequence 371 and 372, takes
                // 0.00514 Hrs of tipper rent (2.4672) and 0.032 L of diesel (2.72), 5.1872 per
                // unit. Concrete grades take 3 units (about 15.56) and structural items 0.4614
                // (about 2.39).
                ltrTemp.Add(new CQBClasses.Resource("105101101", "TRAN 1.01", "Transportation", "Transportation", "111105", 0));
                // GSB and WMM transport (in MT.KM) and the transit-mixer and misc transports (in
                // Hrs) repeat the same two child rows as 105101101. Each therefore comes to 5.1872
                // per unit of its own.
                ltrTemp.Add(new CQBClasses.Resource("105101102", "TRAN 1.02", "GSB Transportation", "GSB Transportation", "122101", 0));
                ltrTemp.Add(new CQBClasses.Resource("105101103", "TRAN 1.03", "WMM Transportation ", "WMM Transportation", "122101", 0));
                ltrTemp.Add(new CQBClasses.Resource("105101104", "TRAN 1.04", "BC Transportation ", "BC Transportation", "122101", 0));
                ltrTemp.Add(new CQBClasses.Resource("105101105", "TRAN 1.05", "DBM Transportation ", "DBM Transportation", "122101", 0));
                ltrTemp.Add(new CQBClasses.Resource("105101106", "TRAN 1.06", "Earth Transportation", "Earth Transportation", "122101", 0));
                ltrTemp.Add(new CQBClasses.Resource("105101107", "TRAN 1.07", "Aggregate Transportation", "Transportaion", "122101", 0));
                ltrTemp.Add(new CQBClasses.Resource("105101108", "TRAN 1.08", "Concrete Transportaion-Transit Mixer", "Transportaion", "111105", 0));
                ltrTemp.Add(new CQBClasses.Resource("105101109", "TRAN 1.09", "Transportaion-Misc", "Transportaion", "111105", 0));

                return ltrTemp;
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message);
                return new List<CQBClasses.Resource>();
            }
        }

        public static List<CQBClasses.Resource> ReadResourceServices()
        {
            try
            {
                List<CQBClasses.Resource> ltrTemp = new List<CQBClasses.Resource>();

                ltrTemp.Add(new CQBClasses.Resource("106103", "SER3", "SER-DBM", "SER-DBM", "-", 0)); // Add "-" to make it Group
                // Laying services are per SQM at 12. No composition row in this file takes them as
                // a child.
                ltrTemp.Add(new CQBClasses.Resource("106103101", "SER3.1", "Ser-Laying of DBM", "Ser-Laying of DBM", "102101", 12));
                ltrTemp.Add(new CQBClasses.Resource("106104", "SER4", "SER-BC", "SER-BC", "-", 0)); // Add "-" to make it Group
                ltrTemp.Add(new CQBClasses.Resource("106104101", "SER4.1", "Ser-Laying of BC", "Ser-Laying of BC", "102101", 12));
                ltrTemp.Add(new CQBClasses.Resource("106105", "SER5", "SER-PLANT", "SER-PLANT", "-", 0)); // Add "-" to make it Group
                // Plant services are per MT at 10. BC takes 1 unit of BC production, adding 10 per
                // MT of BC.
                ltrTemp.Add(new CQBClasses.Resource("106105101", "SER5.1", "Ser-BC Production(Plant)", "Ser-BC Production(Plant)", "121102", 10));
                ltrTemp.Add(new CQBClasses.Resource("106105103", "SER5.2", "Ser-DBM Production(Plant)", "Ser-DBM Production(Plant)", "121102", 10));
                ltrTemp.Add(new CQBClasses.Resource("106105104", "SER5.3", "Ser-Crusher Operation", "Ser-Crusher Operation", "121102", 10));
                ltrTemp.Add(new CQBClasses.Resource("106161", "SER8", "SER-STRUCTURES", "SER-STRUCTURES", "-", 0)); // Add "-" to make it Group
                // Pouring (220), curing (25) and misc (50) are each per CUM. Every structural
                // concrete item takes 1 unit of each, which adds 295 per CUM before the concrete
                // grade and transport.
                ltrTemp.Add(new CQBClasses.Resource("106161101", "SER8.1", "Ser-Concrete Pouring", "Ser-Concrete Pouring", "103104", 220));
                ltrTemp.Add(new CQBClasses.Resource("106161102", "SER8.2", "Ser-Concrete Curing", "Ser-Concrete Curing", "103104", 25));
                ltrTemp.Add(new CQBClasses.Resource("106161103", "SER8.3", "Ser-Concrete- Misc", "Ser-Concrete- Misc", "103104", 50));
                // Number-painting items, per Nos or Each, take 1 unit of this 250 service, so 250
                // per painted item.
                ltrTemp.Add(new CQBClasses.Resource("106161104", "SER8.4", "Ser-Painting of Structure no.", "Ser-Painting of Structure no.", "103104", 250));
                // Mastic asphalt at 600 per SQM is the one child of the VUP, MNB and LVUP
                // wearing-coat items, 1 unit each.
                ltrTemp.Add(new CQBClasses.Resource("106161109", "SER8.10", "Ser-Mastic Asphalt", "Ser-Mastic Asphalt", "102101", 600));
                // The tar-paper service at 49 is the single child of the two tar-paper bearing
                // items, 1 unit each.
                ltrTemp.Add(new CQBClasses.Resource("106161112", "SER8.13", "Ser-Tar Paper Bearing", "Ser-Tar Paper Bearing", "103104", 49));
                // Stone masonry at 850 per CUM and 1 CUM of RRM (about 912.29) are the two
                // children of the culvert curtain wall, about 1762.29 per CUM together.
                ltrTemp.Add(new CQBClasses.Resource("106161122", "SER8.27", "Ser-Stone Masonry", "Ser-Stone Masonary", "103104", 850));

                return ltrTemp;
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message);
                return new List<CQBClasses.Resource>();
            }
        }
        /// <summary>
        /// Rent rows are the children that machinery variants in ReadResComp point to, for example
        /// 107102145 for "VR-DD 3364".
        /// </summary>
        public static List<CQBClasses.Resource> ReadResourceFincial()
        {
            try
            {
                List<CQBClasses.Resource> ltrTemp = new List<CQBClasses.Resource>();


                ltrTemp.Add(new CQBClasses.Resource("107102", "MCRE-1", "MACHINE RENT", "MACHINE RENT", "-", 0)); // Add "-" to make it Group
                // Tipper rent at 480 per Hrs is the rent child of both tipper items at 1 Hrs. It
                // is also the rent child of every transport breakdown, at 0.00514 Hrs per
                // transport unit.
                ltrTemp.Add(new CQBClasses.Resource("107102103", "MCRE-1.3", "Rent-Tipper", "Rent-Tipper", "111105", 480));
                ltrTemp.Add(new CQBClasses.Resource("107102105", "MCRE-1.5", "Rent-Water Tanker", "Rent-Water Tanker", "111105", 220));
                ltrTemp.Add(new CQBClasses.Resource("107102106", "MCRE-1.6", "Rent-Grader", "Rent-Grader", "111105", 1000));
                ltrTemp.Add(new CQBClasses.Resource("107102107", "MCRE-1.7", "Rent-Generator DG 125 KVA", "Rent-Generator DG 125 KVA", "111105", 400));
                ltrTemp.Add(new CQBClasses.Resource("107102108", "MCRE-1.8", "Rent-Sensor Paver", "Rent-Sensor Paver", "111105", 1000));
                ltrTemp.Add(new CQBClasses.Resource("107102109", "MCRE-1.9", "Rent-Wet Mix Plant", "Rent-Wet Mix Plant", "111105", 600));
                // This rent is per CUM (103104), not per Hrs like the rest of the group.
                ltrTemp.Add(new CQBClasses.Resource("107102110", "MCRE-1.10", "Rent-Batch Mix Plant", "Rent-Batch Mix Plant", "103104", 32));
                ltrTemp.Add(new CQBClasses.Resource("107102111", "MCRE-1.11", "Rent-Front End Loader", "Rent-Front End Loader", "111105", 400));
                ltrTemp.Add(new CQBClasses.Resource("107102113", "MCRE-1.14", "Rent-Electric Generator 125 KVA", "Rent-Electric Generator 125 KVA", "111105", 360));
                ltrTemp.Add(new CQBClasses.Resource("107102114", "MCRE-1.15", "Rent-Generator DG 40 KVA", "Rent-Generator DG 40 KVA", "111105", 300));
                ltrTemp.Add(new CQBClasses.Resource("107102115", "MCRE-1.16", "Rent-Generator DG 500 KVA", "Rent-Generator DG 500 KVA", "111105", 600));
                ltrTemp.Add(new CQBClasses.Resource("107102116", "MCRE-1.18", "Rent-Front End Loader-HMP", "Rent-Front End Loader-HMP", "111105", 480));
                ltrTemp.Add(new CQBClasses.Resource("107102117", "MCRE-1.19", "Rent-Pneumatic Tyre Roller", "Rent-Pneumatic Tyre Roller", "111105", 1000));
                ltrTemp.Add(new CQBClasses.Resource("107102118", "MCRE-1.20", "Rent-Generator DG 110 KVA", "Rent-Generator DG 110 KVA", "111105", 500));
                ltrTemp.Add(new CQBClasses.Resource("107102119", "MCRE-1.21", "Rent-Generator DG 750 KVA", "Rent-Generator DG 750 KVA", "111105", 1000));
                ltrTemp.Add(new CQBClasses.Resource("107102123", "MCRE-1.25", "Rent-Concrete Transit Mixer", "Rent-Concrete Transit Mixer", "111105", 480));
                ltrTemp.Add(new CQBClasses.Resource("107102130", "MCRE-1.32", "Rent-Soil Compactor-HRS", "Rent-Soil Compactor-HRS", "111105", 350));
                ltrTemp.Add(new CQBClasses.Resource("107102132", "MCRE-1.35", "Rent-Excavator-200-50", "Rent-Excavator-200-50", "111105", 1000));
                ltrTemp.Add(new CQBClasses.Resource("107102133", "MCRE-1.34", "Rent-Excavator-200-40", "Rent-Excavator-200-40", "111105", 1000));
                ltrTemp.Add(new CQBClasses.Resource("107102134", "MCRE-1.36", "Rent-Excavator-PC200", "Rent-Excavator-PC200", "111105", 1600));
                ltrTemp.Add(new CQBClasses.Resource("107102135", "MCRE-1.37", "Rent-Water Tanker-2516", "Rent-Water Tanker-2516", "111105", 220));
                ltrTemp.Add(new CQBClasses.Resource("107102136", "MCRE-1.38", "Rent-Water Tanker-2518", "Rent-Water Tanker-2518", "111105", 230));
                ltrTemp.Add(new CQBClasses.Resource("107102137", "MCRE-1.39", "Rent-Water Tanker-2523", "Rent-Water Tanker-2523", "111105", 220));
                ltrTemp.Add(new CQBClasses.Resource("107102138", "MCRE-1.401", "Rent-PTR-GRW15", "Rent-PTR-GRW15", "111105", 1000));
                ltrTemp.Add(new CQBClasses.Resource("107102139", "MCRE-1.41", "Rent-PTR-PT220", "Rent-PTR-PT220", "111105", 1200));
                ltrTemp.Add(new CQBClasses.Resource("107102140", "MCRE-1.42", "Rent-GRADER-120K2", "Rent-GRADER-120K2", "111105", 1000));
                ltrTemp.Add(new CQBClasses.Resource("107102141", "MCRE-1.43", "Rent-GRADER-845B", "Rent-GRADER-845B", "111105", 1300));
                ltrTemp.Add(new CQBClasses.Resource("107102142", "MCRE-1.44", "Rent-Sensor Paver-4360IR", "Rent-Sensor Paver-4360IR", "111105", 1000));
                ltrTemp.Add(new CQBClasses.Resource("107102143", "MCRE-1.45", "Rent-Sensor Paver-P5320B", "Rent-Sensor Paver-P5320B", "111105", 1300));
                // This 360 per Hrs rent is the rent half of the VR-DD 3364 roller breakdown, which
                // totals 1125 per Hrs.
                ltrTemp.Add(new CQBClasses.Resource("107102145", "MCRE-1.47", "Rent-Vibratory Roller-DD 3364", "Rent-Vibratory Roller-DD 3664", "111105", 360));
                ltrTemp.Add(new CQBClasses.Resource("107102147", "MCRE-1.50", "Rent-Front End Loader-Caterpillar 950G", "Rent-Front End Loader-Caterpillar 950G", "111105", 450));
                ltrTemp.Add(new CQBClasses.Resource("107102148", "MCRE-1.51", "Rent-Front End Loader-Volvo L120E", "Rent-Front End Loader-Volvo L120E", "111105", 430));
                ltrTemp.Add(new CQBClasses.Resource("107102149", "MCRE-1.52", "Rent-Soil Compactor- CS533E", "Rent-Soil Compactor- CS533E", "111105", 400));
                ltrTemp.Add(new CQBClasses.Resource("107102150", "MCRE-1.53", "Rent-Soil Compactor- SD110", "Rent-Soil Compactor- SD110", "111105", 350));
                ltrTemp.Add(new CQBClasses.Resource("107102160", "MCRE-1.63", "Rent-Front End Loader-HMP(DBM VG-30)", "Rent-Front End Loader-HMP(DBM VG-30)", "111105", 360));
                // This 700 per Hrs rent is the rent child of both dozer variants and of the Grader
                // 80 HP variant, so the stored grader and dozer compositions both draw on it.
                ltrTemp.Add(new CQBClasses.Resource("107102161", "MCRE-1.64", "Rent-DOZER-80HP", "MACHINE RENT", "111105", 700));
                ltrTemp.Add(new CQBClasses.Resource("107104", "MCMIS-1", "MISC EXPENSES", "MISC EXPENSES", "-", 0)); // Add "-" to make it Group
                // Compensation and royalty are both per CUM, and only the MURUM composition takes
                // them.
                ltrTemp.Add(new CQBClasses.Resource("107104101", "MCMIS-1.1", "Compensation-Earth", "Compensation-Earth", "103104", 41));
                ltrTemp.Add(new CQBClasses.Resource("107104102", "MCMIS-1.2", "Royalty Charges-Earth", "Royalty Charges-Earth", "103104", 166));
                ltrTemp.Add(new CQBClasses.Resource("107104104", "MCMIS-1.4", "Land Rent For BMP Plant", "Land Rent For BMP Plant", "111101", 547.95));
                // Bouser unloading at 176.76 per MT is taken as 0.054 MT per MT by BC, the same
                // share as its bitumen, about 9.545 per MT of BC.
                ltrTemp.Add(new CQBClasses.Resource("107104105", "MCMIS-1.5", "Bouser Unloading Cost", "Bouser Unloading Cost", "121102", 176.76));
                ltrTemp.Add(new CQBClasses.Resource("107104109", "MCMIS-1.9", "Machine Foundation-Crusher", "Machine Foundation-Crusher", "121102", 1.2793));
                ltrTemp.Add(new CQBClasses.Resource("107104110", "MCMIS-1.10", "Royalty-Crusher", "Royalty-Crusher", "121102", 29.17));
                ltrTemp.Add(new CQBClasses.Resource("107104111", "MCMIS-1.11", "Quarrying and Feeding", "Quarrying and Feeding", "121102", 88));
                ltrTemp.Add(new CQBClasses.Resource("107104112", "MCMIS-1.12", "Royalty and Surcharge For Crusher", "Royalty and Surcharge For Crusher", "121102", 106.67));
                ltrTemp.Add(new CQBClasses.Resource("107104113", "MCMIS-1.13", "Machine Foundation-HMP", "Machine Foundation-HMP", "121102", 3.43));
                // Loading and unloading is per Hrs. Earthwork items take 0.02 Hrs of it (9.6 per
                // CUM), and filter, granular and WMM items take 0.0167 Hrs (about 8.02).
                ltrTemp.Add(new CQBClasses.Resource("107104114", "MCMIS-1.14", "Loading Unloading Cost for Hywa", "Loading Unloading Cost for Hywa", "111105", 480));
                // Item finishing at 15 per CUM is taken once per CUM by the subgrade, backfill and
                // earthen-shoulder items, sequence 4, 14 and 169.
                ltrTemp.Add(new CQBClasses.Resource("107104115", "MCMIS-1.15", "Item Finishing Cost", "Item Finishing Cost", "103104", 15));
                ltrTemp.Add(new CQBClasses.Resource("107105", "MCMA-1", "MACHINE MAINTAINACE", "MACHINE Maintenance", "-", 0)); // Add "-" to make it Group
                ltrTemp.Add(new CQBClasses.Resource("107105101", "MCMA-1.1", "Maintanance-BMP", "Maintanance-BMP", "103104", 5));
                ltrTemp.Add(new CQBClasses.Resource("107105102", "MCMA-1.2", "Maintanance-HMP", "Maintanance-HMP", "121102", 10));
                // These per-Hrs maintenance rows belong to generator variants. DG 500's row at 729
                // is the one inside the stored generator composition, and the others sit in
                // variants listed after it.
                ltrTemp.Add(new CQBClasses.Resource("107105103", "MCMA-1.3", "Maintenance-DG  40 KVA", "Maintenance-DG  40 KVA", "111105", 119.55));
                ltrTemp.Add(new CQBClasses.Resource("107105104", "MCMA-1.4", "Maintenance-DG 110 KVA", "Maintenance-DG 110 KVA", "111105", 394.50));
                ltrTemp.Add(new CQBClasses.Resource("107105105", "MCMA-1.5", "Maintenance-DG 500 KVA", "Maintenance-DG 500 KVA", "111105", 729));
                ltrTemp.Add(new CQBClasses.Resource("107105106", "MCMA-1.6", "Maintenance-DG 750 KVA", "Maintenance-DG 750 KVA", "111105", 1108.50));
                ltrTemp.Add(new CQBClasses.Resource("107106", "MCIN", "MACHINE INTEREST", "MACHINE INTEREST", "-", 0)); // Add "-" to make it Group
                ltrTemp.Add(new CQBClasses.Resource("107106101", "MCIN-1.1", "Interest-Crusher", "Interest-Crusher", "121102", 15.5438));
                ltrTemp.Add(new CQBClasses.Resource("107106102", "MCIN-1.2", "Interest-HMP", "Interest-HMP", "121102", 30.86));
                ltrTemp.Add(new CQBClasses.Resource("107107", "MCDE", "MACHINE DEPRECIATION", "MACHINE DEPRECIATION", "-", 0)); // Add "-" to make it Group
                ltrTemp.Add(new CQBClasses.Resource("107107101", "MCDE-1.1", "Depreciation-Crusher", "Depreciation-Crusher", "121102", 14.3924));
                ltrTemp.Add(new CQBClasses.Resource("107107102", "MCDE-1.2", "Depreciation-HMP", "Depreciation-HMP", "121102", 28.57));
                // Plant items are rated 0 and are built from the interest, maintenance,
                // depreciation and foundation rows via ReadResComp.
                ltrTemp.Add(new CQBClasses.Resource("107108", "PLT", "PLANT COSTS", "PLANT COSTS", "-", 0)); // Add "-" to make it Group
                // The crusher's composition, sequence 379 to 381, sums depreciation 14.3924,
                // interest 15.5438 and foundation 1.2793, which is 31.2155 per MT, with no
                // maintenance row.
                ltrTemp.Add(new CQBClasses.Resource("107108101", "PLT-1.1", "CRUSHER", "CRUSHER", "121102", 0));
                // The HMP plant sums interest 30.86, maintenance 10, depreciation 28.57 and
                // foundation 3.43, which is 72.86 per MT. BC takes 1 MT of it per MT of mix.
                ltrTemp.Add(new CQBClasses.Resource("107108102", "PLT-1.2", "HMP", "HMP", "121102", 0));

                return ltrTemp;
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message);
                return new List<CQBClasses.Resource>();
            }
        }

        /// <summary>
        /// Finished work items all carry rate 0. What they cost comes from their ReadResComp
        /// breakdown, whose quantities are per the item's unit, mostly CUM.
        /// </summary>
        public static List<CQBClasses.Resource> ReadResourceFinalRes()
        {

            try
            {
                List<CQBClasses.Resource> ltrTemp = new List<CQBClasses.Resource>();

                ltrTemp.Add(new CQBClasses.Resource("110101", "SCW", "Site Cleaning Work", "Site Cleaning Work", "-", 0)); // Add "-" to make it Group
                // Site clearance is per SQM, and its two rows, sequence 517 and 518, are machine
                // time only. Dozer time gives 3.44 and CnG tipper time about 0.97, roughly 4.41
                // per SQM.
                ltrTemp.Add(new CQBClasses.Resource("110101101", "SCW-01", "SCW-CnG", "Clearing and grubbing road land including uprooting rank vegetation grass bushes shrubs saplings  and trees girth up to 300 mm removal of stumps of trees cut earlier  and disposal of unserviceable materials and stacking of serviceable material up to a lead of 1000m including removal and disposal of top organic soil not exceeding in 150 mm thickness as per MoRTH specification clause 201", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("110102", "EXC", "EW Excavation", "Excavation", "-", 0)); // Add "-" to make it Group
                // Road excavation gathers seven rows (sequence 202 to 209): supervisor, labour,
                // roller, 20 L of water, tanker, loading, and 0.0167 Hrs of excavator. At the
                // stored 2165 per Hrs the excavator share is about 36.16 per CUM.
                ltrTemp.Add(new CQBClasses.Resource("110102101", "EXC-01", "EXC-Excavation for Road", "Roadway excavation necessary for construction of roadway complete as per Technical Specifications Clause 301. In all type of Soil", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110103", "EW", "Earth Work", "Earth Work", "-", 0)); // Add "-" to make it Group
                // Embankment has nine rows, sequence 244 to 253. One is 1 CUM of MURUM, so the
                // compensation and royalty of 207 per CUM reach the item through that nested
                // composition.
                ltrTemp.Add(new CQBClasses.Resource("110103101", "EW-01", "EW-Embankment", "Providing and Construction of embankment with approved  materials from borrow areas complete as  per  Technical Specification Clause 305 with all leads and lifts.", "103104", 0));
                // Subgrade rows are spread out: sequence 3 to 6, 498, and 591 to 596. FindAll
                // keeps list order, so the MURUM row from 498 gets child index 4 and the grader
                // row from 591 index 5, eleven children in all.
                ltrTemp.Add(new CQBClasses.Resource("110103102", "EW-02", "EW-Subgrade", "Construction of subgrade with approved material satisfying  the requirements of minimum soaked CBR value as indicated  in the drawings including all leads and lifts complete  as per Technical Specifications Clause 305.", "103104", 0));
                // Earthen shoulder names EX 200- 60 for 0.01667 Hrs. The link resolves to the one
                // stored 104101506 composition at 2165 per Hrs, which gives about 36.09 per CUM.
                ltrTemp.Add(new CQBClasses.Resource("110103103", "EW-04", "EW-Earthen Shoulder", "Construction of Earthen Shoulders with approved material/selected soil i/c  excavation all lifts & leads i/c grading to required slope & camber and compacting using vibratory roller of 80 to 100 kN static weight to meet requirement as per relevant clause of 400.", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110104", "SBC", "Sub Base And Base Course", "Sub Base And Base Course", "-", 0)); // Add "-" to make it Group
                // GSB gathers eight rows: roller, tanker, grader, loading, labour and supervisor
                // shares, 60 L of water, and 0.1 MT of 5 mm aggregate (about 35.39).
                ltrTemp.Add(new CQBClasses.Resource("110104101", "SBC-01", "SBC-GSB", "Construction of Granular Sub-Base by providing close graded Material mixing in a mechanical mix plant at OMC carriage of mixed Material to work site spreading in uniform layers with motor grader on prepared surface and compacting with vibratory power roller to achieve the desired densityG-I complete as per clause 401", "103104", 0));
                // WMM has six children in list order: roller, 1 CUM of Mat-WMM, loading, paver at
                // 0.0143 Hrs, supervisor and labour. The paver share at the stored 2320 per Hrs is
                // about 33.18.
                ltrTemp.Add(new CQBClasses.Resource("110104102", "SBC-02", "SBC-WMM", "Providing laying spreading and compacting graded stone aggregate to Wet Mix Macadam specification including premixing the Material with water at OMC in mechanical mix plant carriage of mixed Material by tipper to site laying in uniform layers with paver in sub- base / base course on well prepared surface and compacting with vibratory roller to achieve the desired density.", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110105", "FP", "Flexible Pavement", "Flexible Pavement", "-", 0)); // Add "-" to make it Group
                ltrTemp.Add(new CQBClasses.Resource("110105103", "FP-03", "FP-DBM", "FP-DBM (VG-40)", "103104", 0));
                // FP-BC's two rows are 0.00568 Hrs of roller, which is 6.39 at 1125 per Hrs, and
                // 12.1 units of transit-mixer transport.
                ltrTemp.Add(new CQBClasses.Resource("110105104", "FP-05", "FP-BC", "BC (VG-40)", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110112", "CUL 1", "Culvert", "Culvert", "-", 0)); // Add "-" to make it Group
                // Culvert excavation's six rows, sequence 68 to 74, hold road excavation's
                // children except loading. They take 0.008 Hrs of roller instead of 0.005.
                ltrTemp.Add(new CQBClasses.Resource("110112101", "CUL 1.01", "CUL-ERWK-EXCS", "Excavation for Structures (Earth work in excavation of foundation of structures as per drawing and technical specification  including setting out  construction of shoring and bracing  removal of stumps and other deleterious matter  dressing of sides and bottom and backfilling with approved material.) In all types of soil", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110112102", "CUL 1.02", "CUL-M15-PCC", "Providing and laying in position Plain Cement Concrete of Grade M 15 in levelling course below foundations complete as per drawings and Technical Specifications", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110112107", "CUL 1.03", "CUL-M25-RCC", "Providing and laying in position Reinforced Cement Concrete in box cell structures and slab culverts Wing walls Retaining walls for culverts complete as per drawings and Technical Specifications", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110112109", "CUL 1.04", "CUL-HSD-REIN-ALL", "Supplying Fitting and Placing un-coated Fe 500 TMT-HYSD bar Reinforcement in Box cells Retaining walls Wing walls complete as per Drawing and Technical Specifications", "121102", 0));
                ltrTemp.Add(new CQBClasses.Resource("110112110", "CUL 1.05", "CUL-WEEP-HOLE", "Providing weep holes in Brick masonry/Plain/Reinforced concrete abutment  wing wall/return wall with 100 mm dia AC pipe extending through the full width of the structure with slope of 1V :20H towards drawing foce. Complete as per drawing and Technical specifications", "131101", 0));
                ltrTemp.Add(new CQBClasses.Resource("110112112", "CUL 1.06", "CUL-FILTER-MEDIA", "Providing and laying of Filter media with granular materials/stone crushed aggregates satisfying the requirements laid down in clause 2504.2.2. of MoRTH specifications to a thickness of not less than 600 mm with smaller size towards the soil and bigger size towards the wall and provided over the entire surface behind abutment  wing wall and return wall to the full height compacted to a firm condition complete as per drawing and technical specification.", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110112115", "CUL 1.07", "CUL-DRAN-SPOT", "Providing and fixing Drainage Spouts complete as per drawing and Technical specification.", "131101", 0));
                ltrTemp.Add(new CQBClasses.Resource("110112116", "CUL 1.08", "CUL-NUMBER-PAINT", "Providing & Painting of structure no. span arrangement and flow directions complete as per drawings and Technical Specifications Section 800.", "131101", 0));
                ltrTemp.Add(new CQBClasses.Resource("110112117", "CUL 1.09", "CUL-PITCH-SLOPE", "Providing and laying Pitching on slopes laid over prepared filter media including boulder apron laid dry in front of toe of embankment complete as per drawing and Technical specifications.", "103104", 0));
                // Flexible apron, per CUM, has two rows: 1 Day of pitching labour (200) and 1.25
                // CUM of stone pitch (about 325.00). Together that is about 525.00 per CUM.
                ltrTemp.Add(new CQBClasses.Resource("110112120", "CUL 1.10", "CUL-FLEX-APRON", "Flexible Apron :Construction of flexible apron 1 m thick comprising of loose stone boulders weighing not less than 40 kg beyond curtain wall.", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110112121", "CUL 1.11", "CUL-FILTER-PITCH", "Providing and laying Filter material underneath pitching in slopes complete as per drawing and Technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110112122", "CUL 1.12", "CUL-STONE-MASNARY", "Curtain wall complete as per drawing and Technical specification. Stone masonary in cement mortor (1:3)", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110113", "VUP 1", "Vehicular Underpass", "Vehicular Underpass", "-", 0)); // Add "-" to make it Group
                // VUP excavation, sequence 342 to 348, lists the same six children and quantities
                // as culvert excavation.
                ltrTemp.Add(new CQBClasses.Resource("110113102", "VUP 1.01", "VUP-ERWK-EXCS", "Excavation for Structures (Earth work in excavation of foundation of structures as per drawing and technical specification  including setting out  construction of shoring and bracing  removal of stumps and other deleterious matter  dressing of sides and bottom and backfilling with approved material.)", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110113103", "VUP 1.03", "VUP-FND-PCCM15", "Plain/Reinforced Cement Concrete in Open Foundation complete as per Drawing and Technical Specifications.Ref. to Technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110113107", "VUP 1.05", "VUP-FND-RCCM35", "Plain/Reinforced Cement Concrete in Open Foundation complete as per Drawing and Technical Specifications.Ref. to Technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110113110", "VUP 1.07", "VUP-BOX-SUBSM35", "Providing and laying in position Plain/Reinforced cement concrete in sub-structure complete as per drawing and technical specifications", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110113112", "VUP 1.09", "VUP-BOX-SUPSM35", "Providing and Placing Reinforced/ Prestressed cement concrete in super-structure as per drawing and Technical Specififications", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110113121", "VUP 1.11", "VUP-WEAR-COAT", "Mastic Asphalt 25mm", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110113124", "VUP 1.13", "VUP-BEAR-TAR-PAP", "Providing and laying Tar paper bearing /Bitumen paper on abutment as a bearing for receiving RCC work in superstructure tar paper bearing shall be of reinforced bitumen laminated craft paper congormuing to IS 1398.", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("110113131", "VUP 1.15", "VUP-APSLAB-PCCM15", "PCC M15 Grade leveling course below approach slab complete as per drawing and Technical specification", "103104", 0));
                // The M30 approach slabs (here and 110116132) add 0.08 MT of Mat-HYSD to the usual
                // transport, services and concrete. That gives six children, with the steel row
                // worth 44 of binding wire at catalogue rates.
                ltrTemp.Add(new CQBClasses.Resource("110113132", "VUP 1.17", "VUP-APSLAB-RCCM30", "Reinforced cement concrete Grade M30 in approach slab including reinforcement and formwork complete as per drawing and Technical specification", "103104", 0));
                // Crash barrier rows use unit 101102 (RMT).
                ltrTemp.Add(new CQBClasses.Resource("110113133", "VUP 1.19", "VUP-CBAR-M40", "Provision of an Reinforced cement concrete Crash barrier at the edges of the road approaches to bridge structures and medians constructed with M-40 grade concrete with HYSD reinforcement  @ 36 Kg / Rmt & 0.3 cum of concrete per Rmt conforming to IRC:21", "101102", 0));
                ltrTemp.Add(new CQBClasses.Resource("110113136", "VUP 1.21", "VUP-FILTER-MEDIA", "Providing and laying of Filter media with granular materials/stone crushed aggregates satisfying the requirements laid down in clause 2504.2.2. of MoRTH specifications to a thickness of not less than 600 mm with smaller size towards the soil and bigger size towards the wall and provided over the entire surface behind abutment  wing wall and return wall to the full height compacted to a firm condition complete as per drawing and technical specification.", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110113137", "VUP 1.23", "VUP-WEEP-HOLE", "Providing weep holes in Brick masonry/Plain/Reinforced concrete abutment  wing wall/return wall with 100 mm dia AC pipe extending through the full width of the structure with slope of 1V :20H towards drawing foce. Complete as per drawing and Technical specifications", "131101", 0));
                ltrTemp.Add(new CQBClasses.Resource("110113138", "VUP 1.25", "VUP-HSD-REIN-ALL", "Supplying Fitting and Placing un-coated Fe 500 TMT -HYSD bar Reinforcement in Foundation complete as per Drawing and Technical Specifications", "121102", 0));
                ltrTemp.Add(new CQBClasses.Resource("110113145", "VUP 1.27", "VUP-NUMBER-PAINT", "Providing & Painting structure no. span arrangement and flow directions complete as per drawings and Technical Specifications Section 800.", "131101", 0));
                // The two VUP-RET items each take 0.4614 units of transport and the three concrete
                // services. The PCC item takes M-15 (sequence 307) and the RCC item M-30 (sequence
                // 315).
                ltrTemp.Add(new CQBClasses.Resource("110113147", "VUP 1888", "VUP-RET-PCCM15", "Vehicular Underpass", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110113148", "VUP 1 7777", "VUP-RET-RCCM30", "Vehicular Underpass", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116", "MNB 1", "Minor Bridge", "Minor Bridge", "-", 0)); // Add "-" to make it Group
                // MNB excavation's first row, sequence 97, sits far ahead of its others (482 to
                // 486). So the excavator row is child index 0 and the supervisor row, added last,
                // is index 5.
                ltrTemp.Add(new CQBClasses.Resource("110116102", "MNB 1.01", "MNB-ERWK-EXCS", "Excavation for Structures (Earth work in excavation of foundation of structures as per drawing and technical specification  including setting out  construction of shoring and bracing  removal of stumps and other deleterious matter  dressing of sides and bottom and backfilling with approved material.)", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116103", "MNB 1.02", "MNB-FND-PCCM15", "Plain/Reinforced Cement Concrete in Open Foundation complete as per Drawing and Technical Specifications.Ref. to Technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116104", "MNB 1.03", "MNB-RET-PCCM15", "Plain/Reinforced Cement Concrete in Open Foundation complete as per Drawing and Technical Specifications.Ref. to Technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116106", "MNB 1.04", "MNB-RET-RCCM30", "Plain/Reinforced Cement Concrete in Open Foundation complete as per Drawing and Technical Specifications.Ref. to Technical specification", "103104", 0));
                // This item's rows (sequence 100 to 102, 104, 105) straddle sequence 103, which
                // belongs to WMM. FindAll skips that row, so the M-35 concrete row lands at child
                // index 4.
                ltrTemp.Add(new CQBClasses.Resource("110116107", "MNB 1.05", "MNB-FND-RCCM35", "Plain/Reinforced Cement Concrete in Open Foundation complete as per Drawing and Technical Specifications.Ref. to Technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116110", "MNB 1.06", "MNB-SUBS-RCCM35", "Providing and laying in position Plain/Reinforced cement concrete in sub-structure complete as per drawing and technical specifications", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116112", "MNB 1.07", "MNB-SUPS-RCCM35", "Providing and Placing Reinforced/ Prestressed cement concrete in super-structure as per drawing and Technical Specififications", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116121", "MNB 1.08", "MNB-WEAR-COAT", "Mastic Asphalt 25mm", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116129", "MNB 1.09", "MNB-FLEX-APRON", "Flexible Apron :Construction of flexible apron 1 m thick comprising of loose stone boulders weighing not less than 40 kg beyond curtain wall.", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116131", "MNB 1.10", "MNB-APSLAB-PCCM15", "PCC M15 Grade leveling course below approach slab complete as per drawing and Technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116132", "MNB 1.11", "MNB-APSLAB-RCCM30", "Reinforced cement concrete Grade M30 in approach slab including reinforcement and formwork complete as per drawing and Technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116133", "MNB 1.12", "MNB-CBAR-M40", "Provision of an Reinforced cement concrete Crash barrier at the edges of the road approaches to bridge structures and medians constructed with M-40 grade concrete with HYSD reinforcement  @ 36 Kg / Rmt & 0.3 cum of concrete per Rmt conforming to IRC:21", "101102", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116134", "MNB 1.13", "MNB-DRAN-SPOT", "Providing and fixing Drainage Spouts complete as per drawing and Technical specification.", "131101", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116136", "MNB 1.14", "MNB-FILTER-MEDIA", "Providing and laying of Filter media with granular materials/stone crushed aggregates satisfying the requirements laid down in clause 2504.2.2. of MoRTH specifications to a thickness of not less than 600 mm with smaller size towards the soil and bigger size towards the wall and provided over the entire surface behind abutment  wing wall and return wall to the full height compacted to a firm condition complete as per drawing and technical specification.", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116137", "MNB 1.15", "MNB-WEEP-HOLE", "Providing weep holes in Brick masonry/Plain/Reinforced concrete abutment  wing wall/return wall with 100 mm dia AC pipe extending through the full width of the structure with slope of 1V :20H towards drawing foce. Complete as per drawing and Technical specifications", "131101", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116138", "MNB 1.16", "MNB-HSD-REIN-ALL", "Supplying Fitting and Placing un-coated Fe 500 TMT -HYSD bar Reinforcement in Foundation complete as per Drawing and Technical Specifications", "121102", 0));
                // Backfill's eleven rows, sequence 7 to 17, form the third distinct parent in
                // ReadResComp, so its composition gets index 2.
                ltrTemp.Add(new CQBClasses.Resource("110116141", "MNB 1.17", "MNB-BFILL-BFILL", "Back filling behind abutment  wing wall and return wall complete as per drawing and Technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116143", "MNB 1.18", "MNB-PITCH-SLOPE", "Providing and laying Pitching on slopes laid over prepared filter media including boulder apron laid dry in front of toe of embankment complete as per drawing and Technical specifications.", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116144", "MNB 1.19", "MNB-FILTER-PITCH", "Providing and laying Filter material underneath pitching in slopes complete as per drawing and Technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110116145", "MNB 1.20", "MNB-NUMBER-PAINT", "Providing & Painting structure no. span arrangement and flow directions complete as per drawings and Technical Specifications Section 800.", "131101", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117", "LVUP1", "Light Vechicular Underpass", "LVUP", "-", 0)); // Add "-" to make it Group
                ltrTemp.Add(new CQBClasses.Resource("110117101", "LVUP 1.01", "LVUP-ERWK-EXCS", "All types of soil including backfilling up to ground level with approved material as directed by Engineer-in-Charge_Earth work in excavation for foundation of structures as per drawings and technical specifications including setting out construction of sh", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117102", "LVUP 1.02", "LVUP-FND-PCCM15", "Providing & laying levelling course in PCC M15 for foundations complete as per drawings and technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117103", "LVUP 1.03", "LVUP-RET-RCCM30", "RCC M30_Providing & laying concrete for retaining strucutres like wing-return curtain wall toe wall head wall etc including formwork excluding reinforcement complete as per drawing technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117104", "LVUP 1.04", "LVUP-FND-RCCM35", "RCC M35_Providing & laying foundation concrete for piers abutments wing walls retaining walls etc including formwork machinery and workmanship complete as per drawing and technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117105", "LVUP 1.05", "LVUP-SUBS-RCCM35", "RCC M35_Providing & laying substructure concrete for piers abutments columns shafts portal stems counterforts etc including formwork machinery and workmanship complete as per drawing and technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117106", "LVUP 1.06", "LVUP-BEAR-TAR-PAP", "Providing and fixing in position tar paper  craft paper bearing  complete as per specification and as directed by the engineer", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117107", "LVUP 1.07", "LVUP-BOX-FNDM35", "Foundation_Reinforced cement concrete in RCC M35 for box type structures including necessary formwork machinery and workmanship complete as per drawing and technical specification", "103104", 0));
                // This item's five rows are split between sequence 387 and 388 and sequence 579 to
                // 581. They are still gathered into one composition, with M-35 concrete as the
                // last child.
                ltrTemp.Add(new CQBClasses.Resource("110117108", "LVUP 1.08", "LVUP-BOX-SUBSM35", "Substructure_Reinforced cement concrete in RCC M35 for box type structures including necessary formwork machinery and workmanship complete as per drawing and technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117109", "LVUP 1.09", "LVUP-BOX-SUPSM35", "Superstructure_Reinforced cement concrete in RCC M35 for box type structures including necessary formwork machinery and workmanship complete as per drawing and technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117110", "LVUP 1.10", "LVUP-WEAR-COAT", "Providing and laying bituminous wearing coat comprising 50 mm thk BC+3mm thk asphalt seal total 53mm thickness using crushed aggregates of grading-I premixed with bituminous binder and filler transporting the hot mix to work site laying with a hydrostatic", "102101", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117111", "LVUP 1.11", "LVUP-APSLAB-M15", "PCC M15_Providing & laying concrete in approach slab including shuttering and reinforcement complete as per drawing and technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117112", "LVUP 1.12", "LVUP-APSLAB-M30", "RCC M30_Providing & laying concrete in approach slab including shuttering and reinforcement complete as per drawing and technical specification", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117113", "LVUP 1.13", "LVUP-CBAR-M40", "Providing and constructing RCC M40 crash barrier including centering shuttering and reinforcement etc. all complete as per technical specifications", "101102", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117115", "LVUP 1.14", "LVUP-STRIP-SEAL", "Providing and laying of strip seal expansion joint catering to maximum horizontal movement up to 70mm complete as per approved drawing and standard specifications to be installed by manufacturer/supplier or their authorized representative ensuring complia", "101101", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117117", "LVUP 1.15", "LVUP-FILTER-MEDIA", "Providing and laying of filter media behind walls of abutment retaining wall etc with granular materials / stone crushed aggregates satisfying the requirements laid down in MoRTH to a thickness of not less than 600 mm with smaller size towards the soil an", "103104", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117118", "LVUP 1.16", "LVUP-WEEP-HOLE", "Providing weep holes in plain  reinforced concrete abutment  wing wall return wall with 100 mm dia PVC pipe extending through the full width of the structure with slope of 1V as to 20H towards drawing face complete as per drawing and technical specificati", "131102", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117119", "LVUP 1.17", "LVUP-HSD-REIN-ALL", "Supplying fitting and placing HYSD-TMT reinforcement Fe-500 grade in foundation substructure and superstructure complete as per drawing technical specification section and as directed by engineer", "121102", 0));
                ltrTemp.Add(new CQBClasses.Resource("110117121", "LVUP 1.18", "LVUP-NUMBER-PAINT", "Printing of structure number span arrangement & flow direction of any shade with synthetic enamel paint black or any other approved colour to give an even shade as complete as per technical specifications and as directed by the engineer incharge", "131102", 0));
                // The LVUP PCC retaining item takes M-15 concrete (sequence 302) with the usual
                // transport and the three services, five children in all.
                ltrTemp.Add(new CQBClasses.Resource("110117122", "LVUP1222", "LVUP-RET-PCCM15", "LVUP", "103104", 0));

                return ltrTemp;
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message);
                return new List<CQBClasses.Resource>();
            }
        }

        /// <summary>
        /// Each row is parent ID, parent variant, child ID, child variant and quantity of the child
        /// per one unit of the parent. The IDs must match IDs built in the ReadResource... methods.
        /// </summary>
        public static void ReadResComp()
        {
            try
            {
                // lstData holds every row, all variants included. Rows are only narrowed when the
                // grouping loop keeps one variant per parent.
                List<ResCompositionT> lstData = new List<ResCompositionT>();

                // Quantities are in the child's own unit. For example, 104103101 (Water Supply, in
                // Hrs) takes 6 L of diesel (101121101) and 1 Hrs of 107102135 rent.
                lstData.Add(new ResCompositionT("1", "110105104", "Default", "104104101", "VR-DD 3364", 0.00568));
                // 12.1 units of transit-mixer transport at 5.1872 each is about 62.77 per CUM of
                // BC work. Together with the roller row that makes about 69.16.
                lstData.Add(new ResCompositionT("2", "110105104", "Default", "105101108", "Default", 12.1000));
                lstData.Add(new ResCompositionT("3", "110103102", "Default", "107104114", "Direct", 0.0200));
                lstData.Add(new ResCompositionT("4", "110103102", "Default", "107104115", "Direct", 1.0000));
                // Subgrade takes 5 units of general transport per CUM, about 25.94 at 5.1872 per
                // unit.
                lstData.Add(new ResCompositionT("5", "110103102", "Default", "105101101", "Default", 5.0000));
                lstData.Add(new ResCompositionT("6", "110103102", "Default", "104101506", "EX PC200", 0.0143));
                lstData.Add(new ResCompositionT("7", "110116141", "Default", "104105101", "GR-120K2", 0.0143));
                lstData.Add(new ResCompositionT("8", "110116141", "Default", "103101102", "Direct", 0.0010));
                lstData.Add(new ResCompositionT("9", "110116141", "Default", "103101101", "Direct", 0.0080));
                lstData.Add(new ResCompositionT("10", "110116141", "Default", "104104101", "VR-DD 3364", 0.0125));
                lstData.Add(new ResCompositionT("11", "110116141", "Default", "101119137", "Direct", 60.0000));
                lstData.Add(new ResCompositionT("12", "110116141", "Default", "104103101", "WT-2516", 0.0071));
                lstData.Add(new ResCompositionT("13", "110116141", "Default", "107104114", "Direct", 0.0200));
                lstData.Add(new ResCompositionT("14", "110116141", "Default", "107104115", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("15", "110116141", "Default", "105101101", "Default", 5.0000));
                lstData.Add(new ResCompositionT("16", "110116141", "Default", "101102119", "Default", 1.0000));
                lstData.Add(new ResCompositionT("17", "110116141", "Default", "104101506", "EX 200- 50", 0.0200));
                // Rows 18 to 24 are three tanker variants of 104103101. Only the first variant
                // listed, WT-2516, makes the 104103101 composition, so its diesel (6 L) and rent
                // are taken once.
                lstData.Add(new ResCompositionT("18", "104103101", "WT-2516", "101121101", "Direct", 6.0000));
                lstData.Add(new ResCompositionT("19", "104103101", "WT-2516", "107102135", "Direct", 1.0000));
                // A zero quantity still adds a ResQty entry for this child.
                lstData.Add(new ResCompositionT("20", "104103101", "WT-2516", "101119137", "Direct", 0.0000));
                lstData.Add(new ResCompositionT("21", "104103101", "WT-2518", "101121101", "Direct", 4.0000));
                lstData.Add(new ResCompositionT("22", "104103101", "WT-2518", "107102136", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("23", "104103101", "WT-2523", "101121101", "Direct", 6.6700));
                lstData.Add(new ResCompositionT("24", "104103101", "WT-2523", "107102137", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("25", "110116136", "Default", "101102120", "Default", 1.0000));
                lstData.Add(new ResCompositionT("26", "110116136", "Default", "103101102", "Direct", 0.00125));
                lstData.Add(new ResCompositionT("27", "110116136", "Default", "103101101", "Direct", 0.0025));
                lstData.Add(new ResCompositionT("28", "110116136", "Default", "104104101", "VR-DD 3364", 0.0125));
                lstData.Add(new ResCompositionT("29", "110116136", "Default", "101119137", "Direct", 60.0000));
                lstData.Add(new ResCompositionT("30", "110116136", "Default", "104103101", "WT-2516", 0.00714));
                lstData.Add(new ResCompositionT("31", "110116136", "Default", "107104114", "Direct", 0.0167));
                lstData.Add(new ResCompositionT("32", "110116136", "Default", "104105101", "GR-120K2", 0.0143));
                // Filter media takes 13.77 units of general transport per CUM, about 71.43, the
                // largest transport share among the earth and filter items.
                lstData.Add(new ResCompositionT("33", "110116136", "Default", "105101101", "Default", 13.7700));
                lstData.Add(new ResCompositionT("34", "110116144", "Default", "101102120", "Default", 1.0000));
                lstData.Add(new ResCompositionT("35", "110116144", "Default", "103101102", "Direct", 0.00125));
                lstData.Add(new ResCompositionT("36", "110116144", "Default", "103101101", "Direct", 0.0025));
                lstData.Add(new ResCompositionT("37", "110116144", "Default", "104104101", "VR-DD 3364", 0.0125));
                lstData.Add(new ResCompositionT("38", "110116144", "Default", "101119137", "Direct", 60.0000));
                lstData.Add(new ResCompositionT("39", "110116144", "Default", "104103101", "WT-2516", 0.00714));
                lstData.Add(new ResCompositionT("40", "110116144", "Default", "107104114", "Direct", 0.0167));
                lstData.Add(new ResCompositionT("41", "110116144", "Default", "104105101", "GR-120K2", 0.0143));
                // Plant cost 107108102 is the sum of one unit each of interest, maintenance,
                // depreciation and foundation. Those children are all rated per MT.
                lstData.Add(new ResCompositionT("50", "107108102", "Default", "107106102", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("51", "107108102", "Default", "107105102", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("52", "107108102", "Default", "107107102", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("53", "107108102", "Default", "107104113", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("54", "110112115", "Default", "101119119", "Direct", 1.0000));
                // The crash-barrier composite's three rows, sequence 57 to 59, get child indexes 0
                // to 2 in that order, the zero-quantity concrete row last.
                lstData.Add(new ResCompositionT("57", "101120137", "Default", "101113123", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("58", "101120137", "Default", "101113124", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("59", "101120137", "Default", "101105707", "CBP-SP70", 0.0000));
                lstData.Add(new ResCompositionT("66", "110112122", "Default", "101120134", "Default", 1.0000));
                lstData.Add(new ResCompositionT("67", "110112122", "Default", "106161122", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("68", "110112101", "Default", "103101102", "Direct", 0.0020));
                lstData.Add(new ResCompositionT("69", "110112101", "Default", "103101101", "Direct", 0.0040));
                lstData.Add(new ResCompositionT("70", "110112101", "Default", "104104101", "VR-DD 3364", 0.0080));
                lstData.Add(new ResCompositionT("71", "110112101", "Default", "101119137", "Direct", 20.00));
                lstData.Add(new ResCompositionT("72", "110112101", "Default", "104103101", "WT-2516", 0.004));
                lstData.Add(new ResCompositionT("74", "110112101", "Default", "104101506", "EX 200- 40", 0.0167));
                lstData.Add(new ResCompositionT("75", "110112120", "Default", "103101107", "Direct", 1.000));
                lstData.Add(new ResCompositionT("76", "110112120", "Default", "101120127", "Default", 1.250));
                // Both dozer variants list identical quantities, 12 L of diesel and the same rent
                // row. Dozer 140HP comes first, so its pair is what the store keeps.
                lstData.Add(new ResCompositionT("77", "104117112", "Dozer 140HP", "101121101", "Direct", 12.000));
                lstData.Add(new ResCompositionT("78", "104117112", "Dozer 140HP", "107102161", "Direct", 1.000));
                lstData.Add(new ResCompositionT("79", "104117112", "Dozer 80 HP", "101121101", "Direct", 12.000));
                lstData.Add(new ResCompositionT("80", "104117112", "Dozer 80 HP", "107102161", "Direct", 1.000));
                lstData.Add(new ResCompositionT("81", "105101102", "Default", "107102103", "Direct", 0.00514));
                lstData.Add(new ResCompositionT("82", "105101102", "Default", "101121101", "Direct", 0.032));
                lstData.Add(new ResCompositionT("83", "101104104", "Default", "104106607", "DG 500", 0.010));
                // 101104104 (BC) lists 107108102 (HMP plant), which has its own breakdown below,
                // so BC nests a plant level.
                lstData.Add(new ResCompositionT("84", "101104104", "Default", "107108102", "Default", 1.000));
                lstData.Add(new ResCompositionT("85", "101104104", "Default", "106105101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("86", "101104104", "Default", "107104105", "Direct", 0.054));
                lstData.Add(new ResCompositionT("87", "101104104", "Default", "104109101", "Default", 0.006));
                lstData.Add(new ResCompositionT("88", "101104104", "Default", "105101101", "Default", 1.000));
                lstData.Add(new ResCompositionT("89", "101104104", "Default", "101102104", "Default", .280));
                lstData.Add(new ResCompositionT("90", "101104104", "Default", "101102102", "Default", .300));
                lstData.Add(new ResCompositionT("91", "101104104", "Default", "101102105", "Default", .400));
                lstData.Add(new ResCompositionT("92", "101104104", "Default", "101102106", "Direct", .020));
                lstData.Add(new ResCompositionT("93", "101104104", "Default", "101104102", "Direct", .054));
                lstData.Add(new ResCompositionT("94", "101104104", "Default", "101119144", "Direct", .540));
                lstData.Add(new ResCompositionT("95", "101104104", "Default", "101119143", "Direct", 6.500));
                // DBM first appears here, as the sixteenth distinct parent, so its composition
                // gets index 15. Its remaining rows come from sequence 200, 201, 409 to 412, and
                // 604.
                lstData.Add(new ResCompositionT("96", "101104106", "Default", "101102105", "Default", .400));
                lstData.Add(new ResCompositionT("97", "110116102", "Default", "104101506", "EX 200- 40", 0.0167));
                lstData.Add(new ResCompositionT("98", "110116129", "Default", "103101107", "Direct", 1.000));
                lstData.Add(new ResCompositionT("99", "110116129", "Default", "101120127", "Default", 1.250));
                // Structural concrete items share one pattern: 0.4614 of transport 105101101, one
                // unit each of pouring, curing and misc service (106161101 to 106161103), and 1
                // CUM of a concrete grade.
                lstData.Add(new ResCompositionT("100", "110116107", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("101", "110116107", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("102", "110116107", "Default", "106161102", "Direct", 1.000));

                // This row's parent is WMM (110104102), not the concrete item around it. Grouping
                // by parent moves it to WMM's composition, where it is the first child.
                lstData.Add(new ResCompositionT("103", "110104102", "Default", "104104101", "VR-DD 3364", 0.0125));
                lstData.Add(new ResCompositionT("104", "110116107", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("105", "110116107", "Default", "101105606", "CBP-SP70", 1.000));


                lstData.Add(new ResCompositionT("106", "110116137", "Default", "101119123", "Direct", 1.000));
                lstData.Add(new ResCompositionT("107", "110116134", "Default", "101119119", "Direct", 1.000));

                lstData.Add(new ResCompositionT("108", "110116145", "Default", "106161104", "Direct", 1.000));
                lstData.Add(new ResCompositionT("109", "110112116", "Default", "106161104", "Direct", 1.000));
                lstData.Add(new ResCompositionT("110", "110104102", "Default", "101120143", "Default", 1.000));

                lstData.Add(new ResCompositionT("112", "110104102", "Default", "107104114", "Direct", 0.0167));
                lstData.Add(new ResCompositionT("114", "110117117", "Default", "103101102", "Direct", 0.00125));
                lstData.Add(new ResCompositionT("115", "110117117", "Default", "103101101", "Direct", 0.0025));
                lstData.Add(new ResCompositionT("116", "110117117", "Default", "104104101", "VR-DD 3364", 0.0125));
                lstData.Add(new ResCompositionT("117", "110117117", "Default", "101119137", "Direct", 60.0000));
                lstData.Add(new ResCompositionT("118", "110117117", "Default", "104103101", "WT-2516", 0.00714));
                lstData.Add(new ResCompositionT("119", "110117117", "Default", "107104114", "Direct", 0.0167));
                lstData.Add(new ResCompositionT("120", "110117117", "Default", "104105101", "GR-120K2", 0.0143));

                lstData.Add(new ResCompositionT("128", "110117103", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("129", "110117103", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("130", "110117103", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("131", "110117103", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("132", "110117103", "Default", "101105505", "CBP-SP70", 1.000));

                lstData.Add(new ResCompositionT("133", "110117104", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("134", "110117104", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("135", "110117104", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("136", "110117104", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("137", "110117104", "Default", "101105606", "CBP-SP70", 1.000));

                lstData.Add(new ResCompositionT("143", "110117118", "Default", "101119123", "Direct", 1.000));
                lstData.Add(new ResCompositionT("144", "110117121", "Default", "106161104", "Direct", 1.000));
                lstData.Add(new ResCompositionT("147", "104102911", "Default", "107102103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("148", "104102911", "Default", "101121101", "Direct", 7.000));
                lstData.Add(new ResCompositionT("149", "101102119", "Default", "107104101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("150", "101102119", "Default", "107104102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("151", "104102910", "Default", "107102103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("152", "104102910", "Default", "101121101", "Direct", 7.000));
                lstData.Add(new ResCompositionT("155", "104105101", "Grader 80 HP", "101121101", "Direct", 10.000));
                lstData.Add(new ResCompositionT("156", "104105101", "Grader 80 HP", "107102161", "Direct", 1.000));
                // GR-120K2 (13 L of diesel and rent at 1000, 2105 per Hrs) and GR-845B are listed
                // after Grader 80 HP. Their rows therefore do not reach the store.
                lstData.Add(new ResCompositionT("157", "104105101", "GR-120K2", "101121101", "Direct", 13.000));
                lstData.Add(new ResCompositionT("158", "104105101", "GR-120K2", "107102140", "Direct", 1.000));
                lstData.Add(new ResCompositionT("159", "104105101", "GR-845B", "101121101", "Direct", 12.000));
                lstData.Add(new ResCompositionT("160", "104105101", "GR-845B", "107102141", "Direct", 1.000));
                lstData.Add(new ResCompositionT("161", "110103103", "Default", "104105101", "GR-120K2", 0.0143));
                lstData.Add(new ResCompositionT("162", "110103103", "Default", "103101102", "Direct", 0.0010));
                lstData.Add(new ResCompositionT("164", "110103103", "Default", "103101101", "Direct", 0.0080));
                lstData.Add(new ResCompositionT("165", "110103103", "Default", "104104101", "VR-DD 3364", 0.0125));
                lstData.Add(new ResCompositionT("166", "110103103", "Default", "101119137", "Direct", 60.0000));
                lstData.Add(new ResCompositionT("167", "110103103", "Default", "104103101", "WT-2516", 0.0071));
                lstData.Add(new ResCompositionT("168", "110103103", "Default", "107104114", "Direct", 0.0200));
                lstData.Add(new ResCompositionT("169", "110103103", "Default", "107104115", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("170", "110103103", "Default", "101102119", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("171", "110103103", "Default", "104101506", "EX 200- 60", 0.01667));

                lstData.Add(new ResCompositionT("172", "110116104", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("173", "110116104", "Default", "101105202", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("174", "110116104", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("175", "110116104", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("176", "110116104", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("177", "110117106", "Default", "106161112", "Direct", 1.000));
                lstData.Add(new ResCompositionT("178", "110117110", "Default", "106161109", "Direct", 1.000));


                lstData.Add(new ResCompositionT("182", "110117113", "Default", "101113123", "Direct", 1.000));
                lstData.Add(new ResCompositionT("183", "110117113", "Default", "101113124", "Direct", 1.000));
                lstData.Add(new ResCompositionT("186", "110112121", "Default", "101119137", "Direct", 60.0000));
                lstData.Add(new ResCompositionT("192", "110112121", "Default", "103101102", "Direct", 0.00125));
                lstData.Add(new ResCompositionT("193", "110112121", "Default", "103101101", "Direct", 0.0025));
                lstData.Add(new ResCompositionT("194", "110112121", "Default", "104104101", "VR-DD 3364", 0.0125));
                // DBM takes 0.0069 Hrs of HMP tipper time (about 7.42) and 1 unit of general
                // transport (5.1872) per MT.
                lstData.Add(new ResCompositionT("200", "101104106", "Default", "104102910", "Default", 0.0069));
                lstData.Add(new ResCompositionT("201", "101104106", "Default", "105101101", "Default", 1.000));

                lstData.Add(new ResCompositionT("202", "110102101", "Default", "103101102", "Direct", 0.00200));
                lstData.Add(new ResCompositionT("203", "110102101", "Default", "103101101", "Direct", 0.00400));
                lstData.Add(new ResCompositionT("204", "110102101", "Default", "104104101", "VR-DD 3364", 0.00500));
                lstData.Add(new ResCompositionT("205", "110102101", "Default", "101119137", "Direct", 20.0000));
                lstData.Add(new ResCompositionT("206", "110102101", "Default", "104103101", "WT-2516", 0.00400));
                lstData.Add(new ResCompositionT("208", "110102101", "Default", "107104114", "Direct", 0.0200));
                lstData.Add(new ResCompositionT("209", "110102101", "Default", "104101506", "EX 200- 40", 0.0167));
                lstData.Add(new ResCompositionT("210", "104107101", "SP-P5320B", "107102143", "Direct", 1.000));
                lstData.Add(new ResCompositionT("211", "104107101", "SP-P5320B", "101121101", "Direct", 12.000));
                lstData.Add(new ResCompositionT("212", "104107101", "SP-4360IR", "101121101", "Direct", 13.000));
                lstData.Add(new ResCompositionT("213", "104107101", "SP-4360IR", "107102142", "Direct", 1.000));
                lstData.Add(new ResCompositionT("214", "104101506", "EX 200- 40", "107102133", "Direct", 1.000));
                lstData.Add(new ResCompositionT("215", "104101506", "EX 200- 40", "101121101", "Direct", 13.000));
                lstData.Add(new ResCompositionT("216", "104101506", "EX 200- 40", "101121102", "Direct", 0.300));
                lstData.Add(new ResCompositionT("216", "104101506", "EX 200- 50", "107102132", "Direct", 1.000));
                lstData.Add(new ResCompositionT("217", "104101506", "EX 200- 50", "101121101", "Direct", 14.000));
                lstData.Add(new ResCompositionT("218", "104101506", "EX 200- 60", "107102132", "Direct", 1.000));
                lstData.Add(new ResCompositionT("219", "104101506", "EX 200- 60", "101121101", "Direct", 15.000));
                // EX PC200 (rent at 1600 and 16 L of diesel) is listed after EX 200- 40.
                // Subgrade's 0.0143 Hrs link therefore reaches the stored 2165 per Hrs breakdown,
                // about 30.96.
                lstData.Add(new ResCompositionT("220", "104101506", "EX PC200", "107102134", "Direct", 1.000));
                lstData.Add(new ResCompositionT("221", "104101506", "EX PC200", "101121101", "Direct", 16.000));

                lstData.Add(new ResCompositionT("222", "110113131", "Default", "101105202", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("223", "110113131", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("224", "110113131", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("225", "110113131", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("226", "110113131", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("227", "110113137", "Default", "101119123", "Direct", 1.000));
                lstData.Add(new ResCompositionT("228", "110112107", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("229", "110112107", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("230", "110112107", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("231", "110112107", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("232", "110112107", "Default", "101105404", "CBP-SP70", 1.000));

                lstData.Add(new ResCompositionT("233", "110112117", "Default", "103101107", "Direct", 1.000));
                lstData.Add(new ResCompositionT("234", "110112117", "Default", "101120127", "Default", 1.250));
                lstData.Add(new ResCompositionT("236", "110112112", "Default", "103101102", "Direct", 0.00125));
                lstData.Add(new ResCompositionT("237", "110112112", "Default", "103101101", "Direct", 0.0025));
                lstData.Add(new ResCompositionT("238", "110112112", "Default", "104104101", "VR-DD 3364", 0.0125));
                lstData.Add(new ResCompositionT("239", "110112112", "Default", "101119137", "Direct", 60.0000));
                lstData.Add(new ResCompositionT("240", "110112112", "Default", "104103101", "WT-2516", 0.00714));
                lstData.Add(new ResCompositionT("241", "110112112", "Default", "107104114", "Direct", 0.0167));
                lstData.Add(new ResCompositionT("242", "110112112", "Default", "104105101", "GR-120K2", 0.0143));

                lstData.Add(new ResCompositionT("244", "110103101", "Default", "104104101", "VR-DD 3364", 0.0125));
                lstData.Add(new ResCompositionT("245", "110103101", "Default", "101119137", "Direct", 60.0000));
                lstData.Add(new ResCompositionT("246", "110103101", "Default", "104103101", "WT-2516", 0.0071));
                lstData.Add(new ResCompositionT("247", "110103101", "Default", "104105101", "GR-120K2", 0.0143));
                lstData.Add(new ResCompositionT("248", "110103101", "Default", "103101102", "Direct", 0.0010));
                lstData.Add(new ResCompositionT("249", "110103101", "Default", "103101101", "Direct", 0.00800));
                lstData.Add(new ResCompositionT("250", "110103101", "Default", "107104114", "Direct", 0.0200));
                lstData.Add(new ResCompositionT("252", "110103101", "Default", "101102119", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("253", "110103101", "Default", "104101506", "EX 200- 50", 0.0200));
                // With the stored generator and tanker compositions, Mat-WMM adds up to about
                // 64.83 per CUM: generator 45.003, tanker 5.2122, water 6.6 and loading 8.016.
                lstData.Add(new ResCompositionT("255", "101120143", "Default", "104106607", "DG 500", 0.007));
                lstData.Add(new ResCompositionT("257", "101120143", "Default", "104103101", "WT-2518", 0.00714));
                lstData.Add(new ResCompositionT("258", "101120143", "Default", "101119137", "Direct", 60.0000));
                lstData.Add(new ResCompositionT("260", "101120143", "Default", "107104114", "Direct", 0.0167));
                lstData.Add(new ResCompositionT("261", "110117111", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("262", "110117111", "Default", "101105202", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("263", "110117111", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("264", "110117111", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("265", "110117111", "Default", "106161103", "Direct", 1.000));

                lstData.Add(new ResCompositionT("272", "110116103", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("273", "110116103", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("274", "110116103", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("275", "110116103", "Default", "101105202", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("276", "110116103", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("277", "110116143", "Default", "103101107", "Direct", 1.000));
                lstData.Add(new ResCompositionT("278", "110116143", "Default", "101120127", "Default", 1.250));
                lstData.Add(new ResCompositionT("279", "110116112", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("280", "110116112", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("281", "110116112", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("282", "110116112", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("283", "110116112", "Default", "101105606", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("284", "104109101", "Default", "107102111", "Direct", 1.000));
                lstData.Add(new ResCompositionT("285", "104109101", "Default", "101121101", "Direct", 10.000));
                // RRM's rows, sequence 286 to 289, mix units per child: boulder apron and sand in
                // MT, cement in Kg.
                lstData.Add(new ResCompositionT("286", "101120134", "Default", "101102115", "Direct", 1.65));
                lstData.Add(new ResCompositionT("287", "101120134", "Default", "101103103", "Direct", 112.765));
                lstData.Add(new ResCompositionT("288", "101120134", "Default", "101102118", "Direct", 0.565));
                lstData.Add(new ResCompositionT("289", "101120134", "Default", "101102114", "Direct", 0.0));
                lstData.Add(new ResCompositionT("290", "105101103", "Default", "107102103", "Direct", 0.00514));
                lstData.Add(new ResCompositionT("291", "105101103", "Default", "101121101", "Direct", 0.032));
                lstData.Add(new ResCompositionT("301", "110117122", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("302", "110117122", "Default", "101105202", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("303", "110117122", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("304", "110117122", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("305", "110117122", "Default", "106161103", "Direct", 1.000));

                lstData.Add(new ResCompositionT("306", "110113147", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("307", "110113147", "Default", "101105202", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("308", "110113147", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("309", "110113147", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("310", "110113147", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("311", "110113148", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("312", "110113148", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("313", "110113148", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("314", "110113148", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("315", "110113148", "Default", "101105505", "CBP-SP70", 1.000));
                // Breakdown of M-40 concrete (101105707, CUM) per cubic metre: 160 L water, 3.33 L
                // admixture, 400 Kg cement (101103101, rated 6 per Kg, so 2400), aggregate and
                // sand in MT, and 3 units of transport.
                lstData.Add(new ResCompositionT("316", "101105707", "CBP-SP70", "101119137", "Direct", 160.000));
                lstData.Add(new ResCompositionT("317", "101105707", "CBP-SP70", "101106101", "Direct", 3.330));
                lstData.Add(new ResCompositionT("318", "101105707", "CBP-SP70", "101102104", "Default", 0.485));
                lstData.Add(new ResCompositionT("319", "101105707", "CBP-SP70", "101102103", "Default", 0.730));
                lstData.Add(new ResCompositionT("325", "101105707", "CBP-SP70", "101103101", "Direct", 400.000));
                lstData.Add(new ResCompositionT("326", "101105707", "CBP-SP70", "101102107", "Direct", 0.508));
                lstData.Add(new ResCompositionT("327", "101105707", "CBP-SP70", "105101101", "Default", 3.000));
                lstData.Add(new ResCompositionT("328", "110117105", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("329", "110117105", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("330", "110117105", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("331", "110117105", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("332", "110117105", "Default", "101105606", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("333", "110113136", "Default", "104103101", "WT-2516", 0.00714));
                lstData.Add(new ResCompositionT("334", "110113136", "Default", "107104114", "Direct", 0.0167));
                lstData.Add(new ResCompositionT("335", "110113136", "Default", "104105101", "GR-120K2", 0.0143));
                lstData.Add(new ResCompositionT("338", "110113136", "Default", "103101102", "Direct", 0.00125));
                lstData.Add(new ResCompositionT("339", "110113136", "Default", "103101101", "Direct", 0.0025));
                lstData.Add(new ResCompositionT("340", "110113136", "Default", "104104101", "VR-DD 3364", 0.0125));
                lstData.Add(new ResCompositionT("341", "110113136", "Default", "101119137", "Direct", 60.0000));

                lstData.Add(new ResCompositionT("342", "110113102", "Default", "103101102", "Direct", 0.00200));
                lstData.Add(new ResCompositionT("343", "110113102", "Default", "103101101", "Direct", 0.00400));
                lstData.Add(new ResCompositionT("344", "110113102", "Default", "104104101", "VR-DD 3364", 0.0080));


                lstData.Add(new ResCompositionT("345", "110113102", "Default", "101119137", "Direct", 20.000));
                lstData.Add(new ResCompositionT("346", "110113102", "Default", "104103101", "WT-2516", 0.00400));
                lstData.Add(new ResCompositionT("348", "110113102", "Default", "104101506", "EX 200- 40", 0.0167));
                lstData.Add(new ResCompositionT("349", "110113121", "Default", "106161109", "Direct", 1.000));
                lstData.Add(new ResCompositionT("350", "110113107", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("351", "110113107", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("352", "110113107", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("353", "110113107", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("354", "110113107", "Default", "101105606", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("355", "110113145", "Default", "106161104", "Direct", 1.000));
                lstData.Add(new ResCompositionT("356", "110113138", "Default", "101120119", "Default", 1.000));
                lstData.Add(new ResCompositionT("357", "110113138", "Default", "103101106", "Direct", 1.000));
                lstData.Add(new ResCompositionT("358", "110113112", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("359", "110113112", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("360", "110113112", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("361", "110113112", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("362", "110113112", "Default", "101105606", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("363", "110116121", "Default", "106161109", "Direct", 1.000));
                lstData.Add(new ResCompositionT("364", "110117112", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("365", "110117112", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("366", "110117112", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("367", "110117112", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("368", "110117112", "Default", "101105505", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("369", "110117119", "Default", "101120119", "Default", 1.000));
                lstData.Add(new ResCompositionT("370", "110117119", "Default", "103101106", "Direct", 1.000));

                // Transport 105101101 is itself broken down into tipper rent and diesel. Any
                // parent that lists it therefore nests a second level.
                lstData.Add(new ResCompositionT("371", "105101101", "Default", "107102103", "Direct", 0.00514));
                lstData.Add(new ResCompositionT("372", "105101101", "Default", "101121101", "Direct", 0.032));

                lstData.Add(new ResCompositionT("373", "105101108", "Default", "107102103", "Direct", 0.00514));
                lstData.Add(new ResCompositionT("374", "105101108", "Default", "101121101", "Direct", 0.032));

                lstData.Add(new ResCompositionT("375", "105101109", "Default", "107102103", "Direct", 0.00514));
                lstData.Add(new ResCompositionT("376", "105101109", "Default", "101121101", "Direct", 0.032));

                // Crusher rows appear here, after every other plant row, but still form the
                // 107108101 composition because grouping is by parent ID, not by position.
                lstData.Add(new ResCompositionT("379", "107108101", "Default", "107107101", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("380", "107108101", "Default", "107106101", "Direct", 1.0000));
                lstData.Add(new ResCompositionT("381", "107108101", "Default", "107104109", "Direct", 1.0000));

                lstData.Add(new ResCompositionT("382", "110117107", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("383", "110117107", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("384", "110117107", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("385", "110117107", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("386", "110117107", "Default", "101105606", "CBP-SP70", 1.000));

                 lstData.Add(new ResCompositionT("387", "110117108", "Default", "105101101", "Default",0.4614));
                lstData.Add(new ResCompositionT("388", "110117108", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("389", "104106607", "DG 500", "107105105", "Direct", 1.000));
                lstData.Add(new ResCompositionT("390", "104106607", "DG 500", "107102115", "Direct", 1.000));
                lstData.Add(new ResCompositionT("391", "104106607", "DG 500", "101121101", "Direct", 60.000));
                // DG 750 would be 90 L of diesel, 1000 of rent and 1108.50 of maintenance, about
                // 9758.50 per Hrs. It is listed after DG 500, so these rows do not reach the
                // store.
                lstData.Add(new ResCompositionT("392", "104106607", "DG 750", "107102119", "Direct", 1.000));
                lstData.Add(new ResCompositionT("393", "104106607", "DG 750", "101121101", "Direct", 90.000));
                lstData.Add(new ResCompositionT("394", "104106607", "DG 750", "107105106", "Direct", 1.000));
                lstData.Add(new ResCompositionT("395", "104106607", "DG 110", "107102118", "Direct", 1.000));
                lstData.Add(new ResCompositionT("396", "104106607", "DG 110", "101121101", "Direct", 30.000));
                lstData.Add(new ResCompositionT("397", "104106607", "DG 110", "107105104", "Direct", 1.000));
                lstData.Add(new ResCompositionT("398", "104106607", "DG 125", "101121101", "Direct", 10.000));
                lstData.Add(new ResCompositionT("399", "104106607", "DG 125", "107102107", "Direct", 1.000));
                lstData.Add(new ResCompositionT("400", "104106607", "EG 125", "101121101", "Direct", 10.000));
                lstData.Add(new ResCompositionT("401", "104106607", "EG 125", "107102113", "Direct", 1.000));

                lstData.Add(new ResCompositionT("402", "110112121", "Default", "104103101", "WT-2516", 0.00714));
                lstData.Add(new ResCompositionT("403", "110112121", "Default", "107104114", "Direct", 0.0167));
                lstData.Add(new ResCompositionT("404", "110112121", "Default", "104105101", "GR-120K2", 0.0143));

                lstData.Add(new ResCompositionT("407", "110116138", "Default", "101120119", "Default", 1.000));
                lstData.Add(new ResCompositionT("408", "110116138", "Default", "103101106", "Direct", 1.000));
                lstData.Add(new ResCompositionT("409", "101104106", "Default", "101102106", "Direct", .020));
                lstData.Add(new ResCompositionT("410", "101104106", "Default", "101104102", "Direct", .045));
                lstData.Add(new ResCompositionT("411", "101104106", "Default", "101119144", "Direct", 0.450));
                lstData.Add(new ResCompositionT("412", "101104106", "Default", "101102104", "Default", 0.280));
                // M-25, per CUM: 340 Kg of cement (2040), 3.06 L of admixture (122.4), 153 L of
                // water (16.83), 0.5267 MT of sand, two aggregates and 3 units of transport.
                lstData.Add(new ResCompositionT("413", "101105404", "CBP-SP70", "101103101", "Direct", 340.000));
                lstData.Add(new ResCompositionT("414", "101105404", "CBP-SP70", "101102107", "Direct", 0.5267));
                lstData.Add(new ResCompositionT("415", "101105404", "CBP-SP70", "101119137", "Direct", 153.000));
                lstData.Add(new ResCompositionT("416", "101105404", "CBP-SP70", "101106101", "Direct", 3.060));
                lstData.Add(new ResCompositionT("417", "101105404", "CBP-SP70", "101102104", "Default", 0.503));
                lstData.Add(new ResCompositionT("418", "101105404", "CBP-SP70", "101102103", "Default", 0.756));
                lstData.Add(new ResCompositionT("422", "101105404", "CBP-SP70", "105101101", "Default", 3.000));
                // M-15, per CUM: 290 Kg of cement (1740), 2.61 L of admixture (104.4), 145 L of
                // water (15.95), 0.544 MT of sand, 0.519 and 0.781 MT of aggregates, and 3
                // transport units.
                lstData.Add(new ResCompositionT("423", "101105202", "CBP-SP70", "101106101", "Direct", 2.610));
                lstData.Add(new ResCompositionT("424", "101105202", "CBP-SP70", "101102104", "Default", 0.519));
                lstData.Add(new ResCompositionT("425", "101105202", "CBP-SP70", "101102103", "Default", 0.781));
                lstData.Add(new ResCompositionT("426", "101105202", "CBP-SP70", "101103101", "Direct", 290.000));
                lstData.Add(new ResCompositionT("427", "101105202", "CBP-SP70", "101102107", "Direct", 0.544));
                lstData.Add(new ResCompositionT("428", "101105202", "CBP-SP70", "101119137", "Direct", 145.000));
                lstData.Add(new ResCompositionT("434", "101105202", "CBP-SP70", "105101101", "Default", 3.000));
                // M-20, per CUM: 320 Kg of cement (1920), 2.56 L of admixture (102.4) and 144 L of
                // water (15.84), with the same other children as the other grades.
                lstData.Add(new ResCompositionT("437", "101105303", "CBP-SP70", "101119137", "Direct", 144.000));
                lstData.Add(new ResCompositionT("438", "101105303", "CBP-SP70", "101106101", "Direct", 2.560));
                lstData.Add(new ResCompositionT("439", "101105303", "CBP-SP70", "101102104", "Default", 0.513));
                lstData.Add(new ResCompositionT("440", "101105303", "CBP-SP70", "101102103", "Default", 0.772));
                lstData.Add(new ResCompositionT("441", "101105303", "CBP-SP70", "101103101", "Direct", 320.000));
                lstData.Add(new ResCompositionT("442", "101105303", "CBP-SP70", "101102107", "Direct", 0.5373));
                lstData.Add(new ResCompositionT("446", "101105303", "CBP-SP70", "105101101", "Default", 3.000));
                // M-30, per CUM: 370 Kg of cement (2220), 3.33 L of admixture (133.2) and 159 L of
                // water (17.49). M-30 is used by the RCC retaining walls and approach slabs.
                lstData.Add(new ResCompositionT("448", "101105505", "CBP-SP70", "101106101", "Direct", 3.330));
                lstData.Add(new ResCompositionT("449", "101105505", "CBP-SP70", "101102104", "Default", 0.492));
                lstData.Add(new ResCompositionT("450", "101105505", "CBP-SP70", "101102103", "Default", 0.740));
                lstData.Add(new ResCompositionT("451", "101105505", "CBP-SP70", "101103101", "Direct", 370.000));
                lstData.Add(new ResCompositionT("452", "101105505", "CBP-SP70", "101102107", "Direct", 0.5153));
                lstData.Add(new ResCompositionT("453", "101105505", "CBP-SP70", "101119137", "Direct", 159.000));
                lstData.Add(new ResCompositionT("458", "101105505", "CBP-SP70", "105101101", "Default", 3.000));
                // M-35, per CUM: 375 Kg of cement (2250). All six concrete grades list the same
                // seven children: water, admixture, 10 mm and 20 mm aggregate, cement, sand, and 3
                // transport units.
                lstData.Add(new ResCompositionT("459", "101105606", "CBP-SP70", "101103101", "Direct", 375.000));
                lstData.Add(new ResCompositionT("465", "101105606", "CBP-SP70", "101102107", "Direct", 0.508));
                lstData.Add(new ResCompositionT("466", "101105606", "CBP-SP70", "101119137", "Direct", 159.000));
                lstData.Add(new ResCompositionT("467", "101105606", "CBP-SP70", "101106101", "Direct", 3.33));
                lstData.Add(new ResCompositionT("468", "101105606", "CBP-SP70", "101102104", "Default", 0.485));
                lstData.Add(new ResCompositionT("469", "101105606", "CBP-SP70", "101102103", "Default", 0.730));
                lstData.Add(new ResCompositionT("470", "101105606", "CBP-SP70", "105101101", "Default", 3.000));
                lstData.Add(new ResCompositionT("471", "110116106", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("472", "110116106", "Default", "101105505", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("473", "110116106", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("474", "110116106", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("475", "110116106", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("476", "110116131", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("477", "110116131", "Default", "101105202", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("478", "110116131", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("479", "110116131", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("480", "110116131", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("482", "110116102", "Default", "103101101", "Direct", 0.00400));
                lstData.Add(new ResCompositionT("483", "110116102", "Default", "104104101", "VR-DD 3364", 0.00800));
                lstData.Add(new ResCompositionT("484", "110116102", "Default", "101119137", "Direct", 20.0000));
                lstData.Add(new ResCompositionT("485", "110116102", "Default", "104103101", "WT-2516", 0.0040));
                lstData.Add(new ResCompositionT("486", "110116102", "Default", "103101102", "Direct", 0.00200));
                lstData.Add(new ResCompositionT("489", "110113133", "Default", "101113123", "Direct", 1.000));
                lstData.Add(new ResCompositionT("490", "110113133", "Default", "101113124", "Direct", 1.000));

                lstData.Add(new ResCompositionT("495", "110116133", "Default", "101113123", "Direct", 1.000));
                lstData.Add(new ResCompositionT("496", "110116133", "Default", "101113124", "Direct", 1.000));
                lstData.Add(new ResCompositionT("498", "110103102", "Default", "101102119", "Direct", 1.000));
                // DG 40 rows come last among the generator variants. Since DG 500 is listed first,
                // none of these three rows reach the store.
                lstData.Add(new ResCompositionT("499", "104106607", "DG 40", "101121101", "Direct", 7.000));
                lstData.Add(new ResCompositionT("500", "104106607", "DG 40", "107105103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("501", "104106607", "DG 40", "107102114", "Direct", 1.000));
                lstData.Add(new ResCompositionT("502", "110112109", "Default", "101120119", "Default", 1.000));
                lstData.Add(new ResCompositionT("503", "110112109", "Default", "103101106", "Direct", 1.000));

                lstData.Add(new ResCompositionT("504", "110116110", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("505", "110116110", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("506", "110116110", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("507", "110116110", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("508", "110116110", "Default", "101105606", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("509", "104104101", "VR-DD 3364", "101121101", "Direct", 9.000));
                lstData.Add(new ResCompositionT("510", "104104101", "VR-DD 3364", "107102145", "Direct", 1.000));
                lstData.Add(new ResCompositionT("511", "104104202", "PTR-PT220", "101121101", "Direct", 8.000));
                lstData.Add(new ResCompositionT("512", "104104202", "PTR-PT220", "107102139", "Direct", 1.000));
                lstData.Add(new ResCompositionT("513", "104104202", "PTR-GRW15", "101121101", "Direct", 10.000));
                lstData.Add(new ResCompositionT("514", "104104202", "PTR-GRW15", "107102138", "Direct", 1.000));
                // Site clearance uses the "Dozer 140HP" variant, the first dozer variant listed,
                // whose children alone make the 104117112 composition.
                lstData.Add(new ResCompositionT("517", "110101101", "Default", "104117112", "Dozer 140HP", 0.00200));
                lstData.Add(new ResCompositionT("518", "110101101", "Default", "104102911", "Default", 0.00090));
                lstData.Add(new ResCompositionT("519", "110104101", "Default", "103101101", "Direct", 0.00250));
                lstData.Add(new ResCompositionT("520", "110104101", "Default", "104104101", "VR-DD 3364", 0.0125));
                lstData.Add(new ResCompositionT("521", "110104101", "Default", "101119137", "Direct", 60.0000));
                lstData.Add(new ResCompositionT("522", "110104101", "Default", "104103101", "WT-2516", 0.00714));
                lstData.Add(new ResCompositionT("523", "110104101", "Default", "107104114", "Direct", 0.0167));
                lstData.Add(new ResCompositionT("524", "110104101", "Default", "104105101", "GR-120K2", 0.0143));

                lstData.Add(new ResCompositionT("527", "110104101", "Default", "103101102", "Direct", 0.00125));
                lstData.Add(new ResCompositionT("528", "110104101", "Default", "101102105", "Default", 0.1));
                lstData.Add(new ResCompositionT("529", "110112110", "Default", "101119123", "Direct", 1.000));

                lstData.Add(new ResCompositionT("530", "110113132", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("532", "110113132", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("533", "110113132", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("534", "110113132", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("535", "110113132", "Default", "101105505", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("536", "110113132", "Default", "101120119", "Default", 0.08));
                lstData.Add(new ResCompositionT("537", "110113124", "Default", "106161112", "Direct", 1.000));
                lstData.Add(new ResCompositionT("538", "110113110", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("539", "110113110", "Default", "101105606", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("540", "110113110", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("541", "110113110", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("542", "110113110", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("543", "110116132", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("544", "110116132", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("545", "110116132", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("546", "110116132", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("547", "110116132", "Default", "101105505", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("548", "110116132", "Default", "101120119", "Default", 0.08));

                lstData.Add(new ResCompositionT("552", "110113103", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("553", "110113103", "Default", "101105202", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("554", "110113103", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("555", "110113103", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("556", "110113103", "Default", "106161103", "Direct", 1.000));

                lstData.Add(new ResCompositionT("564", "101102121", "Default", "107102109", "Direct", 0.0111));
                lstData.Add(new ResCompositionT("565", "110112102", "Default", "101105202", "CBP-SP70", 1.000));
                lstData.Add(new ResCompositionT("566", "110112102", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("567", "110112102", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("568", "110112102", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("569", "110112102", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("571", "110117101", "Default", "103101102", "Direct", 0.00200));
                lstData.Add(new ResCompositionT("572", "110117101", "Default", "103101101", "Direct", 0.00400));
                lstData.Add(new ResCompositionT("573", "110117101", "Default", "104104101", "VR-DD 3364", 0.00800));
                lstData.Add(new ResCompositionT("574", "110117101", "Default", "101119137", "Direct", 20.0));
                lstData.Add(new ResCompositionT("575", "110117101", "Default", "104103101", "WT-2516", 0.00400));
                lstData.Add(new ResCompositionT("576", "110117101", "Default", "104101506", "EX 200- 40", 0.0167));
                lstData.Add(new ResCompositionT("577", "110117102", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("578", "110117102", "Default", "101105202", "CBP-SP70", 1.000));

                lstData.Add(new ResCompositionT("579", "110117108", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("580", "110117108", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("581", "110117108", "Default", "101105606", "CBP-SP70", 1.000));

                lstData.Add(new ResCompositionT("582", "110117109", "Default", "105101101", "Default", 0.4614));
                lstData.Add(new ResCompositionT("583", "110117109", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("584", "110117109", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("585", "110117109", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("586", "110117109", "Default", "101105606", "CBP-SP70", 1.000));

                lstData.Add(new ResCompositionT("587", "101120119", "Default", "101119135", "Direct", 11.000));


                lstData.Add(new ResCompositionT("591", "110103102", "Default", "104105101", "GR-120K2", 0.0143));
                lstData.Add(new ResCompositionT("592", "110103102", "Default", "103101102", "Direct", 0.0010));
                lstData.Add(new ResCompositionT("593", "110103102", "Default", "103101101", "Direct", 0.0080));
                lstData.Add(new ResCompositionT("594", "110103102", "Default", "104104101", "VR-DD 3364", 0.0125));
                lstData.Add(new ResCompositionT("595", "110103102", "Default", "101119137", "Direct", 60.0000));
                lstData.Add(new ResCompositionT("596", "110103102", "Default", "104103101", "WT-2516", 0.0071));
                lstData.Add(new ResCompositionT("597", "110117102", "Default", "106161101", "Direct", 1.000));
                lstData.Add(new ResCompositionT("598", "110117102", "Default", "106161102", "Direct", 1.000));
                lstData.Add(new ResCompositionT("599", "110117102", "Default", "106161103", "Direct", 1.000));
                lstData.Add(new ResCompositionT("600", "101120127", "Default", "101102115", "Direct", 2.88890));
                // WMM's paver row names SP-4360IR, but it links to the stored SP-P5320B
                // composition at 2320 per Hrs, about 33.18 per CUM.
                lstData.Add(new ResCompositionT("601", "110104102", "Default", "104107101", "SP-4360IR", 0.0143));
                lstData.Add(new ResCompositionT("602", "110104102", "Default", "103101102", "Direct", 0.00125));
                lstData.Add(new ResCompositionT("603", "110104102", "Default", "103101101", "Direct", 0.00250));
                // This last row of lstData is DBM's eighth child, index 7, so DBM's ResQty list is
                // complete only after the whole list has been written.
                lstData.Add(new ResCompositionT("604", "101104106", "Default", "101102102", "Default", 0.30));
                // The flat rows become one ResComposition per distinct parent, each holding a
                // ResQty list of its children.
                List<CQBClasses.ResComposition> ltrTemp = new List<CQBClasses.ResComposition>();
                // Parents are taken in order of first appearance, so each composition's index i
                // follows that order, not the sequence numbers. For example, 110105104 comes first
                // and gets index 0, 110103102 gets index 1.
                List<string> xLstPRes = lstData.Select(p => p.xPResID).Distinct().ToList();
                // Each pass scans lstData in full twice, once for First and once for FindAll. With
                // P parents and R rows the loop makes about 2 × P × R comparisons.
                for (int i = 0; i < xLstPRes.Count; i++)
                {
                    // The store holds one composition per parent, so a parent with several
                    // variants (tankers, graders, generators) takes the rows of its first variant
                    // listed only. FindAll keeps list order, so child index j is each row's
                    // position within its parent. The sequence number is never used here, so the
                    // repeated "216" has no effect.
                    string xPComp = lstData.First(p => p.xPResID == xLstPRes[i]).xPComp;
                    // The match needs both parent ID and variant. For 104106607, with DG 500
                    // first, the DG 750, DG 110, DG 125, EG 125 and DG 40 rows are skipped,
                    // leaving three children. ToList makes a copy of FindAll's new list.
                    List<ResCompositionT> xLstCRes = lstData.FindAll(p => p.xPResID == xLstPRes[i] && p.xPComp == xPComp).
                                                     ToList();
                    // i is both the loop position and the composition's number, so numbers run
                    // from 0 with no gaps whatever the sequence numbers are.
                    CQBClasses.ResComposition xComp = new CQBClasses.ResComposition(i, xLstPRes[i]);
                    for (int j = 0; j < xLstCRes.Count; j++)
                    {
                        // Each kept row becomes one ResQty with index j, the child ID and the
                        // quantity. Nothing merges rows, so a child ID listed twice under one
                        // parent would give two entries.
                        xComp.xLstResQty.Add(new CQBClasses.ResQty(j, xLstCRes[j].xCResID, xLstCRes[j].xQty));
                    }

                    // ltrTemp grows in step with i, so each composition's position in ltrTemp
                    // equals its index.
                    ltrTemp.Add(xComp);
                }
                // This is added only after every parent has been built. Any exception before this
                // line leaves ResCompositions unchanged.
                ResCompositions.AddRange(ltrTemp);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Unit IDs follow the same scheme, a three-digit category with six-digit units under it.
        /// The Resource rows above refer to these six-digit IDs.
        /// </summary>
        public static void ReadUnits()
        {

            try
            {
                // Units are collected in one local list and handed to Units in a single call at
                // the end.
                List<CQBClasses.Unit> ltrData = new List<CQBClasses.Unit>();
                // The last argument is an order number. It is not unique: SQFT and M2 both use 21,
                // and M3 uses 59 out of sequence.
                ltrData.Add(new CQBClasses.Unit("100", "Misc", "Misc", 1));
                ltrData.Add(new CQBClasses.Unit("100101", "TO", "TO", 2));
                ltrData.Add(new CQBClasses.Unit("100102", "m2l", "m2l", 3));
                ltrData.Add(new CQBClasses.Unit("100103", "m3l", "m3l", 4));
                ltrData.Add(new CQBClasses.Unit("100104", "M2K", "M2K", 5));
                ltrData.Add(new CQBClasses.Unit("100105", "MLF", "MLF", 6));
                ltrData.Add(new CQBClasses.Unit("100106", "CCM", "CCM", 7));
                ltrData.Add(new CQBClasses.Unit("100107", "LOC", "Location", 8));
                ltrData.Add(new CQBClasses.Unit("100108", "KVA", "KVA", 9));
                ltrData.Add(new CQBClasses.Unit("100109", "KW", "Kilo Watt", 10));



                ltrData.Add(new CQBClasses.Unit("101", "Length", "Length", 11));
                // M is the unit for pipe and sheathing and for the crash-barrier composite.
                ltrData.Add(new CQBClasses.Unit("101101", "M", "M", 12));
                // RMT is the unit of the three finished crash-barrier items.
                ltrData.Add(new CQBClasses.Unit("101102", "RMT", "Running Meter", 13));
                ltrData.Add(new CQBClasses.Unit("101103", "KM", "KiloMeter", 14));
                ltrData.Add(new CQBClasses.Unit("101104", "CM HT", "CM HT", 15));
                ltrData.Add(new CQBClasses.Unit("101105", "FT", "feet", 16));
                ltrData.Add(new CQBClasses.Unit("101106", "RKM", "Running Kilimeter", 17));
                ltrData.Add(new CQBClasses.Unit("102", "Area", "Area", 18));
                // SQM is used by site clearance, RE panels, laying services, mastic asphalt, the
                // tar-paper bearing items and the LVUP wearing coat.
                ltrData.Add(new CQBClasses.Unit("102101", "SQM", "Square Meter", 19));
                ltrData.Add(new CQBClasses.Unit("102103", "HECT", "Hector", 20));
                ltrData.Add(new CQBClasses.Unit("102104", "SQFT", "Square Feet", 21));
                ltrData.Add(new CQBClasses.Unit("102105", "M2", "M2", 21));
                ltrData.Add(new CQBClasses.Unit("103", "Volume", "Volume", 22));
                // L is used by water, admixture, diesel, engine oil and the two oils used in
                // bituminous mixes.
                ltrData.Add(new CQBClasses.Unit("103101", "L", "Litre", 23));
                ltrData.Add(new CQBClasses.Unit("103102", "KL", "Kilo Litre", 24));
                // CUM is the unit of most finished items and of the concrete grades, so most
                // composition quantities under those items are per cubic metre.
                ltrData.Add(new CQBClasses.Unit("103104", "CUM", "Cubic Meter", 25));
                ltrData.Add(new CQBClasses.Unit("103105", "CUC", "Cubic CM", 26));
                ltrData.Add(new CQBClasses.Unit("103106", "CUM.M", "Cum Per", 27));
                ltrData.Add(new CQBClasses.Unit("103107", "M3", "M3", 59));

                ltrData.Add(new CQBClasses.Unit("111", "Time", "Time", 28));
                // Day is used by labour rows and by the land rent for the BMP plant.
                ltrData.Add(new CQBClasses.Unit("111101", "Day", "Day", 29));
                ltrData.Add(new CQBClasses.Unit("111102", "Week", "Week", 30));
                ltrData.Add(new CQBClasses.Unit("111103", "Month", "Month", 31));
                ltrData.Add(new CQBClasses.Unit("111104", "Year", "Year", 32));
                // Hrs is used by machine items and their rents, general transport, transit-mixer
                // and misc transport, loading and unloading, and generator maintenance.
                ltrData.Add(new CQBClasses.Unit("111105", "Hrs", "Hours", 33));
                ltrData.Add(new CQBClasses.Unit("111106", "MON", "MONTH", 34));

                ltrData.Add(new CQBClasses.Unit("121", "Weight", "Weight", 35));
                // Kg is used by cement grades, GGBS, flyash, TMT bar, the MS bracket, hessian
                // cloth, grout admixture and binding wire.
                ltrData.Add(new CQBClasses.Unit("121101", "Kg", "Kilo Gram", 36));
                // MT is used by aggregates, sand, bitumen VG40, BC, DBM, plant services, plant
                // costs, Mat-HYSD and the reinforcement items.
                ltrData.Add(new CQBClasses.Unit("121102", "MT", "Metric Tonne", 37));
                ltrData.Add(new CQBClasses.Unit("121103", "Quintal", "Quintal", 38));
                ltrData.Add(new CQBClasses.Unit("121104", "50Kg", "50Kg", 39));

                ltrData.Add(new CQBClasses.Unit("122", "MassHaul", "MassHaul", 40));
                // MT.KM is the unit of the six material-specific transport rows, 105101102 to
                // 105101107.
                ltrData.Add(new CQBClasses.Unit("122101", "MT.KM", "MTone KM", 41));
                ltrData.Add(new CQBClasses.Unit("122102", "M3-KM", "M3-KM", 42));
                ltrData.Add(new CQBClasses.Unit("122103", "TKM", "MT KM (MassHaul)", 43));
                ltrData.Add(new CQBClasses.Unit("122104", "CKM", "CUM KM (MassHaul)", 44));


                ltrData.Add(new CQBClasses.Unit("131", "Count", "Count", 45));
                // Nos is used by the culvert, VUP and MNB weep-hole, spout and painting items.
                ltrData.Add(new CQBClasses.Unit("131101", "Nos", "Numbers", 46));
                // Each is used by bearing rows, the drainage spout resource, and the LVUP
                // weep-hole and painting items.
                ltrData.Add(new CQBClasses.Unit("131102", "Each", "Each", 47));
                ltrData.Add(new CQBClasses.Unit("131103", "1000 Nos", "1000 Numbers", 48));
                ltrData.Add(new CQBClasses.Unit("131104", "LS", "LumpSum", 49));
                ltrData.Add(new CQBClasses.Unit("131105", "JOB", "JOB", 50));
                ltrData.Add(new CQBClasses.Unit("131106", "Qty", "Qty", 51));
                ltrData.Add(new CQBClasses.Unit("131107", "Set", "Set", 52));
                ltrData.Add(new CQBClasses.Unit("131108", "EA", "Each", 53));
                ltrData.Add(new CQBClasses.Unit("131109", "CONNECTION", "CONNECTION", 54));
                ltrData.Add(new CQBClasses.Unit("131110", "POLE", "POLE", 55));
                ltrData.Add(new CQBClasses.Unit("131111", "PER BOLT", "Per Bolt", 56));
                ltrData.Add(new CQBClasses.Unit("131112", "BAG", "BAG", 57));
                ltrData.Add(new CQBClasses.Unit("131113", "RS", "Rupees", 58));

                // This call is outside the per-row code, so a failure anywhere above leaves Units
                // unchanged, and the empty catch hides it.
                Units.AddRange(ltrData, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// A flat row used only to build the ResComposition lists. Only parent, child and quantity
        /// reach the result.
        /// </summary>
        public class ResCompositionT
        {
            /// <summary>
            /// Holds the number parsed from the string argument. Convert.ToInt32 gives 0 for a null
            /// string.
            /// </summary>
            public int xSeqNo;
            /// <summary>
            /// The parent ID is compared with == in ReadResComp, so an exact string match decides
            /// grouping. A stray space would make a separate parent.
            /// </summary>
            public string xPResID;
            /// <summary>
            /// The parent variant is also matched exactly, spaces included, as in "EX 200- 40" or
            /// "Dozer 140HP".
            /// </summary>
            public string xPComp;
            /// <summary>
            /// The child ID is copied unchanged into ResQty as the child reference.
            /// </summary>
            public string xCResID;
            /// <summary>
            /// Quantity of the child, in the child's unit, per one unit of the parent. It is copied
            /// into ResQty as is.
            /// </summary>
            public double xQty;

            /// <summary>
            /// Leaves xPResID and xCResID null and xQty 0.
            /// </summary>
            public ResCompositionT()
            {

            }

            /// <summary>
            /// PComposition, the parent's variant, is kept so that ReadResComp builds a parent's
            /// composition from one variant, e.g. "WT-2516" of 104103101; CComposition is not stored.
            /// </summary>
            public ResCompositionT(string xxSeqNo, string xxPresID, string PComposition, string xxCResID, string CComposition, double Coeff)
            {
                // The ID strings are stored as given, with no trimming and no check against the
                // resource lists.
                xPResID = xxPresID;
                xPComp = PComposition;
                xCResID = xxCResID;
                // A sequence string that is not a whole number throws here. ReadResComp's empty
                // catch then swallows it, and because ResCompositions.AddRange only runs after the
                // loop, not one composition is loaded.
                xSeqNo = Convert.ToInt32(xxSeqNo);
                // Coeff has no range check. Zero passes through, as the water row for WT-2516 and
                // the stone-boulder row for RRM show.
                xQty = Coeff;
            }
        }
    }
}
