/*
 * Builds fixed in-memory catalogues of CQBClasses.Processor entries: one for machinery, one for
 * vehicles and one for locations. Each method constructs a brand-new list from literal constructor
 * arguments on every call. The three methods therefore share no state and need no call order, and
 * a caller can change a returned list without affecting later calls. The machinery and location
 * lists are flat but grouped by convention: a group entry with a six-digit first argument is
 * followed by entries whose first argument extends it by three more digits. The vehicle method
 * yields an empty list, and every method falls back to an empty list if construction throws.
 */
using System.Collections.Generic;

namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        /// <summary>
        /// Returns the machinery catalogue as one flat list, where group membership comes only from
        /// position and from the prefix of the first argument. Each group entry, such as the one
        /// with first argument "131106" and fifth argument "GNR-1", is followed directly by its
        /// members. Their first arguments begin with those six digits and their fifth arguments add
        /// a dotted suffix, as in "131106101" with "GNR-1.01". The suffix width is not uniform: the
        /// loader group uses "LO-1.1" rather than "LO-1.01". Text comparison or sorting on the
        /// fifth argument therefore does not match numeric order across groups. A caller that needs
        /// the hierarchy has to rebuild it from these prefixes.
        /// </summary>
        public static List<CQBClasses.Processor> ReadProcessor_Machinery()
        {
            // The try covers the whole list build, including every CQBClasses.Processor
            // constructor call. The collection initializer fills a temporary list that becomes the
            // return value only after all entries have been added. If any constructor throws,
            // everything built so far is discarded. The caller then gets the empty list from the
            // catch rather than a partly filled catalogue.
            try
            {
                // Entries keep exactly the written order, which is not sorted by first argument.
                // In the transit-mixer group, the entries ending 109 and 110 come before the one
                // ending 101, so consumers that need ordering must sort for themselves. Member
                // codes inside a group are not contiguous either; the generator group jumps from
                // 131106108 to 131106111, so codes cannot be derived by counting. The second and
                // third strings are usually equal but not in every entry. For example, the group
                // "Pneumatic Tyre Rollers" passes "Asphalt Compactors/Rollers" as its third
                // string. The last three arguments are "-" in every entry here.
                return new List<CQBClasses.Processor>
                {
                    new CQBClasses.Processor("131106", "Generators", "Generators", 44, "GNR-1", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106101", "DG 3.5 KVA", "DG 3.5 KVA", 45, "GNR-1.01", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106102", "DG 5 KVA", "DG 5 KVA", 46, "GNR-1.02", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106103", "DG 7.5 KVA", "DG 7.5 KVA", 47, "GNR-1.03", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106104", "DG 10 KVA", "DG 10 KVA", 48, "GNR-1.04", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106105", "DG 20 KVA", "DG 20 KVA", 49, "GNR-1.05", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106106", "DG 40 KVA", "DG 40 KVA", 50, "GNR-1.06", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106107", "DG 82.5 KVA", "DG 82.5 KVA", 51, "GNR-1.07", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106108", "Cummins C500D5P-H7874", "Cummins C500D5P-H7874", 52, "GNR-1.08", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106111", "Kohler KDG0500P1-O7896", "Kohler KDG0500P1-O7896", 263, "GNR-1.10", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106112", "Cummins C500D5P-U7422", "Cummins C500D5P-U7422", 264, "GNR-1.11", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106113", "Kirloskar KG1-500AS-R5467", "Kirloskar KG1-500AS-R5467", 265, "GNR-1.12", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106114", "Cummins DG750 KVA", "Cummins DG750 KVA", 269, "GNR-1.13", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106115", "Kirloskar DG750 KVA", "Cummins DG750 KVA", 270, "GNR-1.14", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106116", "KOEL Green DG750 KVA", "KOEL Green DG750 KVA", 271, "GNR-1.15", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131106117", "Kirloskar 125WS", "Kirloskar 125WS", 275, "GNR-1.16", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131109", "Dozers", "Dozers", 54, "DZ-1", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131109101", "Komatsu Dozer D4D-82J3285", "Komatsu Dozer D4D-82J3285", 55, "DZ-1.01", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131109102", "Komatsu D6B-78A666X", "Komatsu D6B-78A666X", 56, "DZ-1.02", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131109103", "CAT Dozer D40", "CAT Dozer D40", 57, "DZ-1.03", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131109104", "Komatsu D6B", "Komatsu D6B", 58, "DZ-1.04", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131109105", "Komatsu Dozer D4D-54G8627", "Komatsu Dozer D4D-54G8627", 59, "DZ-1.05", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131109106", "CAT Dozer D40-2A3546-3R7789", "CAT Dozer D40-2A3546-3R7789", 60, "DZ-1.06", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131109107", "CAT Dozer D40-2A", "CAT Dozer D40-2A", 61, "DZ-1.07", "-", "-", "-"),
                                                                  new CQBClasses.Processor("131109108", "Komatsu Dozer D4D", "Komatsu Dozer D4D", 62, "DZ-1.08", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131112", "Pavers", "Pavers", 63, "SP-1", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131112102", "SP-Apollo AP 1000-GT 3562", "SP-Apollo AP 1000-GT 3562", 64, "SP-1.01", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131112103", "SP-Vogle 1800-3-VM 2542", "SP-Vogle 1800-3-VM 2542", 65, "SP-1.02", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131112104", "SP-Vogle 1400-3-HN 5485", "SP-Vogle 1400-3-HN 5485", 66, "SP-1.03", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131112106", "SP-Vogle 1600-2-MU 103", "SP-Vogle 1600-2-MU 103", 67, "SP-1.04", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131112107", "SP-Vogle 1600-2-MU 104", "SP-Vogle 1600-2-MU 104", 68, "SP-1.05", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131112109", "SP-Vogle 1800-3-VM 2544", "SP-Vogle 1800-3-VM 2544", 69, "SP-1.06", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131112110", "SP-Apollo AP 1000-GT 3564", "SP-Apollo AP 1000-GT 3564", 70, "SP-1.07", "-", "-", "-"),
                                                                                                                                                                                                                                                                                                                                                                                                                                          new CQBClasses.Processor("131113", "Excavators", "Excavators", 71, "EX-1", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113101", "EX Hyundai R80", "EX Hyundai R80", 72, "EX-1.01", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113102", "EX KOMATSU PC55", "EX KOMATSU PC55", 73, "EX-1.02", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113103", "EX JCB 2DX", "EX JCB 2DX", 74, "EX-1.03", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113104", "EX HYUNDAI 220-T5821", "EX HYUNDAI 220-T5821", 75, "EX-1.04", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113105", "EX HYUNDAI R220L", "EX HYUNDAI R220L", 76, "EX-1.05", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113106", "EX CAT 335F-L9651", "EX CAT 335F-L9651", 77, "EX-1.06", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113107", "EX KOMATSU PC130", "EX KOMATSU PC130", 78, "EX-1.07", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113108", "EX KOMATSU PC138", "EX KOMATSU PC138", 79, "EX-1.08", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113109", "EX JCB 225LC", "EX JCB 225LC", 80, "EX-1.09", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113110", "EX HYUNDAI 220-T4152", "EX HYUNDAI 220-T4152", 81, "EX-1.10", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113111", "EX CAT 335F-L6454", "EX CAT 335F-L6454", 82, "EX-1.11", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113112", "EX DOOSAN-220-AS1456", "EX DOOSAN-220-AS1456", 83, "EX-1.12", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113113", "EX HITACHI 210-KJ-2759", "EX HITACHI 210-KJ-2759", 84, "EX-1.13", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113114", "EX LNT KOMATSU 210-GO-5620", "EX LNT KOMATSU 210-GO-5620", 85, "EX-1.14", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113115", "EX DOOSAN-220-AS1457", "EX DOOSAN-220-AS1457", 86, "EX-1.15", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113116", "EX HITACHI 210-KJ-2760", "EX HITACHI 210-KJ-2760", 87, "EX-1.16", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113117", "EX LNT KOMATSU 210-GO-5621", "EX LNT KOMATSU 210-GO-5621", 88, "EX-1.17", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113118", "EX DOOSAN-220-AS1458", "EX DOOSAN-220-AS1458", 89, "EX-1.18", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113119", "EX HITACHI 210-KJ-2761", "EX HITACHI 210-KJ-2761", 90, "EX-1.19", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113120", "EX JCB 225LC-K9854", "EX JCB 225LC-K9854", 91, "EX-1.20", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113121", "EX DOOSAN-220-AS1459", "EX DOOSAN-220-AS1459", 92, "EX-1.21", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131113122", "EX KOMATSU PC55-K9851", "EX KOMATSU PC55", 258, "EX-1.22", "-", "-", "-"),
                                                                                                                                                                                                                                                                                                new CQBClasses.Processor("131114", "Soil Compactors/Rollers", "Soil Compactors/Rollers", 93, "SCRL-1", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114101", "Roller HAMM 311-K3457", "Roller HAMM 311-K3457", 94, "SCRL-1.01", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114102", "Roller VOLVO SD110-I9641", "Roller VOLVO SD110-I9641", 95, "SCRL-1.02", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114103", "Roller JCB 116-L0646", "Roller JCB 116-L0646", 96, "SCRL-1.03", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114104", "Roller HAMM 311D-Q8576", "Roller HAMM 311D-Q8576", 97, "SCRL-1.04", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114105", "Roller HAMM HD 99 VV-N6321", "Roller HAMM HD 99 VV-N6321", 98, "SCRL-1.05", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114106", "Roller HAMM 311-K8512", "Roller HAMM 311-K8512", 99, "SCRL-1.06", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114107", "Roller VOLVO SD110-I8541", "Roller VOLVO SD110-I8541", 100, "SCRL-1.07", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114108", "Roller JCB 116-L8741", "Roller JCB 116-L8741", 101, "SCRL-1.08", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114109", "Roller HAMM 311D-Q4123", "Roller HAMM 311D-Q4123", 102, "SCRL-1.09", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114110", "Roller HAMM HD 99 VV-N4123", "Roller HAMM HD 99 VV-N4123", 103, "SCRL-1.10", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114111", "Roller HAMM 311-U8567", "Roller HAMM 311-U8567", 104, "SCRL-1.11", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114112", "Roller VOLVO SD110-P5789", "Roller VOLVO SD110-P5789", 105, "SCRL-1.12", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114113", "Roller JCB 116-W8412", "Roller JCB 116-W8412", 106, "SCRL-1.13", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114114", "Roller HAMM 311D-M7412", "Roller HAMM 311D-M7412", 107, "SCRL-1.14", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131114115", "Roller HAMM HD 99 VV-R8512", "Roller HAMM HD 99 VV-R8512", 108, "SCRL-1.15", "-", "-", "-"),
                                                                                                                                                                                                                                                                                                                                                                              new CQBClasses.Processor("131115", "Pneumatic Tyre Rollers", "Asphalt Compactors/Rollers", 109, "PTR-1", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131115101", "Tandem Roller VMT860-K8676", "Tandem Roller VMT860-K8676", 110, "PTR-1.01", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131115102", "Tandem Roller VOLVO DD100-O7496", "Tandem Roller VOLVO DD100-O7496", 111, "PTR-1.02", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131115103", "Tandem CASE 1110EX-D-I5835", "Tandem CASE 1110EX-D-I5835", 112, "PTR-1.03", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131115104", "Tandem Roller VMT860-K8414", "Tandem Roller VMT860-K8414", 113, "PTR-1.04", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131115105", "Tandem Roller VOLVO DD100-O1436", "Tandem Roller VOLVO DD100-O1436", 114, "PTR-1.05", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131115106", "Tandem CASE 1110EX-D-I9612", "Tandem CASE 1110EX-D-I9612", 115, "PTR-1.06", "-", "-", "-"),
                                                                                                                                                                                                                                                                                  new CQBClasses.Processor("131116", "Graders", "Graders", 116, "GR-1", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116101", "Grader CAT 120-O7596", "Grader CAT 120-O7596", 117, "GR-1.01", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116102", "Grader VOLVO G946C-U6543", "Grader VOLVO G946C-U6543", 118, "GR-1.02", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116103", "Grader VOLVO G930C-Y6543", "Grader VOLVO G930C-Y6543", 119, "GR-1.03", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116104", "Grader CAT 120K2-K4136", "Grader CAT 120K2-K4136", 120, "GR-1.04", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116105", "Grader ACE AG 176-W8412", "Grader ACE AG 176-W8412", 121, "GR-1.05", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116106", "Grader Mahindra G90-M4156", "Grader Mahindra G90-M4156", 122, "GR-1.06", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116107", "Grader LNT KOMATSU GD-511-L9854", "Grader LNT KOMATSU GD-511-L9854", 123, "GR-1.07", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116108", "Grader LNT KOMATSU GD-535-O7584", "Grader LNT KOMATSU GD-535-O7584", 124, "GR-1.08", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116109", "Grader CAT 120-P7458", "Grader CAT 120-P7458", 125, "GR-1.09", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116110", "Grader VOLVO G946C-B6941", "Grader VOLVO G946C-B6941", 126, "GR-1.10", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116111", "Grader CAT 120K2-Q3412", "Grader CAT 120K2-Q3412", 127, "GR-1.11", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116112", "Grader ACE AG 176-P7456", "Grader ACE AG 176-P7456", 128, "GR-1.12", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116113", "Grader Mahindra G90-L8796", "Grader Mahindra G90-L8796", 129, "GR-1.13", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116114", "Grader Mahindra G90-K7589", "Grader Mahindra G90-K7589", 130, "GR-1.14", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131116115", "Grader VOLVO G930C-K8974", "Grader VOLVO G930C-K8974", 131, "GR-1.15", "-", "-", "-"),
                                                                                                                                                                                                                                                                                  new CQBClasses.Processor("131117", "Water Tankers", "Water Tankers", 132, "WT-1", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117101", "WT MH 12 US 4015", "WT MH 12 US 4015", 133, "WT-1.01", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117102", "WT MH 12 QN 3801", "WT MH 12 QN 3801", 134, "WT-1.02", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117103", "WT MH 12 VY 7863", "WT MH 12 VY 7863", 135, "WT-1.03", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117104", "WT MH 12 QU 8191", "WT MH 12 QU 8191", 136, "WT-1.04", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117105", "WT MH 12 YV 5414", "WT MH 12 YV 5414", 137, "WT-1.05", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117106", "WT MH 12 UT 4783", "WT MH 12 UT 4783", 138, "WT-1.06", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117107", "WT MH 12 RD 8830", "WT MH 12 RD 8830", 139, "WT-1.07", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117108", "WT MH 12 EJ 8179", "WT MH 12 EJ 8179", 140, "WT-1.08", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117109", "WT MH 12 DA 5695", "WT MH 12 DA 5695", 141, "WT-1.09", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117110", "WT MH 12 FQ 2328", "WT MH 12 FQ 2328", 142, "WT-1.10", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117111", "WT MH 12 JJ 1860", "WT MH 12 JJ 1860", 143, "WT-1.11", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117112", "WT MH 12 IM 3087", "WT MH 12 IM 3087", 144, "WT-1.12", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117113", "WT MH 12 LC 3495", "WT MH 12 LC 3495", 145, "WT-1.13", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117114", "WT MH 12 EW 5929", "WT MH 12 EW 5929", 146, "WT-1.14", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117115", "WT MH 12 HL 3020", "WT MH 12 HL 3020", 147, "WT-1.15", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117116", "WT MH 12 EA 1351", "WT MH 12 EA 1351", 148, "WT-1.16", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117117", "WT MH 12 WM 8666", "WT MH 12 WM 8666", 149, "WT-1.17", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117118", "WT MH 12 VE 5869", "WT MH 12 VE 5869", 150, "WT-1.18", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117119", "WT MH 12 UC 4569", "WT MH 12 UC 4569", 151, "WT-1.19", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117120", "WT MH 12 QH 3255", "WT MH 12 QH 3255", 152, "WT-1.20", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117121", "WT MH 12 GH 7415", "WT MH 12 GH 7415", 259, "WT-1.21", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117122", "WT MH 12 MG 5643", "WT MH 12 MG 5643", 260, "WT-1.22", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117123", "WT MH 12 WD 8236", "WT MH 12 WD 8236", 261, "WT-1.23", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131117124", "WT MH 12 ER 3483", "WT MH 12 ER 3483", 262, "WT-1.24", "-", "-", "-"),
                                                                                                                                                                                                                                                                                                                                                                                                                                          new CQBClasses.Processor("131118", "Tippers", "Tippers", 153, "TIP-1", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118101", "TIP MH 12 AH 2834", "TIP MH 12 AH 2834", 154, "TIP-1.01", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118102", "TIP MH 12 SO 8351", "TIP MH 12 SO 8351", 155, "TIP-1.02", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118103", "TIP MH 12 IH 6194", "TIP MH 12 IH 6194", 156, "TIP-1.03", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118105", "TIP MH 12 WH 1116", "TIP MH 12 WH 1116", 157, "TIP-1.04", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118106", "TIP MH 12 FL 8394", "TIP MH 12 FL 8394", 158, "TIP-1.05", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118107", "TIP MH 12 PG 5640", "TIP MH 12 PG 5640", 159, "TIP-1.06", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118109", "TIP MH 12 BM 3171", "TIP MH 12 BM 3171", 160, "TIP-1.07", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118110", "TIP MH 12 BE 3588", "TIP MH 12 BE 3588", 161, "TIP-1.08", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118111", "TIP MH 12 AS 2172", "TIP MH 12 AS 2172", 162, "TIP-1.09", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118112", "TIP MH 12 SP 6643", "TIP MH 12 SP 6643", 163, "TIP-1.10", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118114", "TIP MH 12 AU 9799", "TIP MH 12 AU 9799", 164, "TIP-1.11", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118115", "TIP MH 12 HM 5406", "TIP MH 12 HM 5406", 165, "TIP-1.12", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118118", "TIP MH 12 AO 2677", "TIP MH 12 AO 2677", 166, "TIP-1.13", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118120", "TIP MH 12 UR 6890", "TIP MH 12 UR 6890", 167, "TIP-1.14", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118122", "TIP MH 12 YT 6008", "TIP MH 12 YT 6008", 168, "TIP-1.15", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118130", "TIP MH 12 HJ 4676", "TIP MH 12 HJ 4676", 169, "TIP-1.16", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118131", "TIP MH 12 LV 1261", "TIP MH 12 LV 1261", 170, "TIP-1.17", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118132", "TIP MH 12 NR 5182", "TIP MH 12 NR 5182", 171, "TIP-1.18", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118133", "TIP MH 12 PE 5154", "TIP MH 12 PE 5154", 172, "TIP-1.19", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131118135", "TIP MH 12 RO 1271", "TIP MH 12 RO 1271", 173, "TIP-1.20", "-", "-", "-"),
                                                                                              new CQBClasses.Processor("131118136", "TIP MH 12 AB 1234", "TIP MH 12 AB 1234", 457, "TIP-1.21", "-", "-", "-"),
                                                                                              new CQBClasses.Processor("131118137", "TIP MH 20 CD 5678", "TIP MH 20 CD 5678", 458, "TIP-1.22", "-", "-", "-"),
                                                                                              new CQBClasses.Processor("131118138", "TIP MH 15 EF 9012", "TIP MH 15 EF 9012", 459, "TIP-1.23", "-", "-", "-"),
                                                                                              new CQBClasses.Processor("131118139", "TIP MH 07 GH 3456", "TIP MH 07 GH 3456", 460, "TIP-1.24", "-", "-", "-"),
                                                                                              new CQBClasses.Processor("131118140", "TIP MH 04 IJ 7890", "TIP MH 04 IJ 7890", 461, "TIP-1.25", "-", "-", "-"),
                                                                                                                                                                                                                                                                                                                                                                            new CQBClasses.Processor("131119", "Concrete Transit Mixers", "Concrete Transit Mixers", 174, "TM-1", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131119109", "TM MH 12 MG 2225", "TM MH 12 MG 2225", 183, "TM-1.09", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131119110", "TM MH 12 SX 7685", "TM MH 12 SX 7685", 184, "TM-1.10", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131119101", "TM MH 12 NQ 1101", "TM MH 12 NQ 1101", 175, "TM-1.01", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131119102", "TM MH 12 TL 7382", "TM MH 12 TL 7382", 176, "TM-1.02", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131119103", "TM MH 12 JT 2217", "TM MH 12 JT 2217", 177, "TM-1.03", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131119104", "TM MH 12 PS 5885", "TM MH 12 PS 5885", 178, "TM-1.04", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131119105", "TM MH 12 TW 9590", "TM MH 12 TW 9590", 179, "TM-1.05", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131119106", "TM MH 12 YE 1359", "TM MH 12 YE 1359", 180, "TM-1.06", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131119107", "TM MH 12 EL 8596", "TM MH 12 EL 8596", 181, "TM-1.07", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131119108", "TM MH 12 WF 5668", "TM MH 12 WF 5668", 182, "TM-1.08", "-", "-", "-"),
                                                                                                                                                                                                                                                                                                                        new CQBClasses.Processor("131120", "Tractors", "Tractors", 185, "VH-7", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131120101", "Tractor MH 10 AY 4294(Owner A)", "Tractor MH 10 AY 4294(Owner A)", 186, "VH-7.01", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131120102", "Tractor Boring RJ 06 0529", "Tractor Boring RJ 06 0529", 187, "VH-7.02", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131120103", "Tractor Boring MH 10 8828", "Tractor Boring MH 10 8828", 188, "VH-7.03", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131120104", "Tractor KA 28 3430(Owner B)", "Tractor KA 28 3430(Owner B)", 189, "VH-7.04", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131120105", "Tractor MH 12 QW 5819(Owner C)", "Tractor MH 12 QW 5819(Owner C)", 190, "VH-7.05", "-", "-", "-"),
                                                                                                                                                         new CQBClasses.Processor("131121", "Loaders", "Loaders", 266, "LO-1", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131121101", "Loader CAT 950L", "Loader CAT 950L", 267, "LO-1.1", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131121102", "Loader JCB 430ZX PLUS", "Loader JCB 430ZX PLUS", 268, "LO-1.2", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131121103", "Loader KOMATSU WA380Z-6", "Loader KOMATSU WA380Z-6", 272, "LO-1.3", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131121104", "Loader VOLVO L120G", "Loader VOLVO L120G", 273, "LO-1.4", "-", "-", "-"),
                                                                                                              new CQBClasses.Processor("131121105", "Loader HITACHI ZW310", "Loader HITACHI ZW310", 274, "LO-1.5", "-", "-", "-"),
                                                                                                                                                                         new CQBClasses.Processor("131122", "Tipper External", "Tipper External", 174, "TIP-2", "-", "-", "-"),
                                                                                          new CQBClasses.Processor("131122101", "TIP MH 12 AN 1278", "TIP MH 12 AN 1278", 447, "TIP-2.01", "-", "-", "-"),
                                                                                          new CQBClasses.Processor("131122102", "TIP MH 14 CD 9012", "TIP MH 14 CD 9012", 448, "TIP-2.02", "-", "-", "-"),
                                                                                          new CQBClasses.Processor("131122103", "TIP MH 13 MN 8901", "TIP MH 13 MN 8901", 449, "TIP-2.03", "-", "-", "-"),
                                                                                          new CQBClasses.Processor("131122104", "TIP MH 15 GH 6789", "TIP MH 15 GH 6789", 450, "TIP-2.05", "-", "-", "-"),
                                                                                          new CQBClasses.Processor("131122105", "TIP MH 17 QR 6239", "TIP MH 17 QR 6239", 451, "TIP-2.06", "-", "-", "-"),
                                                                                          new CQBClasses.Processor("131122106", "TIP MH 14 FY 9024", "TIP MH 14 FY 9024", 452, "TIP-2.07", "-", "-", "-"),
                                                                                          new CQBClasses.Processor("131122107", "TIP MH 12 AV 9254", "TIP MH 12 AV 9254", 453, "TIP-2.08", "-", "-", "-"),
                                                                                          new CQBClasses.Processor("131122108", "TIP MH 11 XY 1111", "TIP MH 11 XY 1111", 454, "TIP-2.09", "-", "-", "-"),
                                                                                          new CQBClasses.Processor("131122109", "TIP MH 04 AB 2548", "TIP MH 04 AB 2548", 455, "TIP-2.10", "-", "-", "-"),
                                                                                          new CQBClasses.Processor("131122110", "TIP MH 25 ELTEFEN 2583", "TIP MH 25 ELTEFEN 2583", 456, "TIP-2.11", "-", "-", "-"),
                                                                                        };
            }
            catch
            {
                // The bare catch swallows any exception type thrown while building the list and
                // reports it only as an empty result. Callers therefore cannot tell a construction
                // failure apart from an empty catalogue. A new empty list is returned rather than
                // null, so callers can iterate or count the result without a null check. Each
                // failure also yields its own fresh list, so one caller changing it cannot affect
                // another.
                return new List<CQBClasses.Processor>();
            }
        }

        /// <summary>
        /// Returns the vehicle catalogue, which contains no entries, because both the try path and
        /// the catch path produce an empty list. Each call still allocates a new list. Callers
        /// therefore receive a non-null, modifiable result, and any loop over it runs zero times.
        /// Code that joins this list with the machinery or location lists gets no vehicle entries
        /// from it.
        /// </summary>
        public static List<CQBClasses.Processor> ReadProcessor_Vehicles()
        {
            // The try/catch has the same shape as in the other two readers. All three therefore
            // present the same contract: a non-null list, empty when building fails.
            try
            {
                // An empty collection initializer makes no constructor calls, so this path yields
                // a list with Count zero and cannot fail partway through.
                return new List<CQBClasses.Processor>
                {
                };
            }
            catch
            {
                // This fallback gives the same result as the try path: a fresh empty list.
                return new List<CQBClasses.Processor>();
            }
        }

        /// <summary>
        /// Returns the location catalogue in the same grouped layout as the machinery list. It has
        /// one group entry with first argument "151101", followed by entries whose first arguments
        /// extend it with three digits, from "151101101" through "151101104". Unlike the machinery
        /// list, the fifth argument does not follow a group-plus-dotted-suffix pattern. The group
        /// passes a plain digit string, the first member passes "LOC-01", and the remaining members
        /// pass "-". Code that parses or matches on the fifth argument must therefore accept "-" as
        /// an ordinary value and must not expect a prefix shared with the group.
        /// </summary>
        public static List<CQBClasses.Processor> ReadProcessor_Locations()
        {
            // The build is all-or-nothing, as in the machinery reader. If any constructor throws,
            // the caller gets the empty list from the catch and never sees the entries made before
            // the failure.
            try
            {
                // The integer argument is not unique in this list: the three entries after the
                // first member all pass 445. A lookup on that integer can therefore match several
                // entries and cannot serve as the only key. The first argument differs in every
                // entry here and is the one value that tells entries apart, because the fifth
                // argument repeats "-".
                return new List<CQBClasses.Processor>
                {
                    new CQBClasses.Processor("151101", "Project Locations", "Project Locations", 193, "21545", "-", "-", "-"),
                            new CQBClasses.Processor("151101101", "Site Store Camp", "Site Store Camp", 194, "LOC-01", "-", "-", "-"),
                            new CQBClasses.Processor("151101102", "RE PANEL Casting Yard", "RE PANEL Casting Yard", 445, "-", "-", "-", "-"),
                            new CQBClasses.Processor("151101103", "Site Office", "Site Office", 445, "-", "-", "-", "-"),
                            new CQBClasses.Processor("151101104", "Lab", "Lab", 445, "-", "-", "-", "-"),
                };
            }
            catch
            {
                // This catch-all fallback swallows any exception from the build and turns it into
                // a fresh empty list. To callers, a failure here looks the same as having no
                // locations, so a caller that must detect failure cannot rely on this method's
                // return value.
                return new List<CQBClasses.Processor>();
            }
        }
    }
}
