/*
 * Seeds demo-project reference data through four static loaders and one aggregating loader. The
 * first three build hard-coded lists of Compliance, Resource and WFItem rows and hand each list,
 * with the caller's DBConn, to the class-level Compliences, Resources or WFItems collections.
 * ReadIDC passes an empty PrjIDC list. ReadResource joins the output of seven ReadResource_*
 * helpers into one batch, then calls Resources.CheckAllGrps. The WFItem rows name nine-digit
 * Resource codes that ReadItems_IDC creates, so these two lists depend on each other. Every loader
 * wraps its work in an empty catch, so failures never reach the caller.
 */
using System.Collections.Generic;
using CQBClasses;

namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        #region Methods for Demo Project
        /// <summary>
        /// Builds the checklist rows and adds them in a single Compliences.AddRange call. The
        /// method only forwards DBConn; it does not open, close or test the connection. Each row
        /// has five arguments: a 12-digit code, the item text, a kind, a value tied to that kind,
        /// and a position. Codes that share their first nine digits form one group. For example,
        /// 111105103001 through 111105103021 are one group, and positions run 1 to 21 inside it.
        /// </summary>
        public static void ReadItems_Compliances(System.Data.SqlClient.SqlConnection DBConn)
        {
            // The empty catch discards any exception, whether it comes from building a row or from
            // AddRange. The method then returns normally, and the caller cannot tell whether the
            // rows were stored.
            try
            {
                // In every row here, the last argument equals the last three digits of the code.
                // For example, 111105103019 has position 19. The list is not in code order:
                // 111102101001–003 sit between 111101101004 and 111101101005, and 111102101004–012
                // come after group 111103102. Any ordering must therefore come from the codes or
                // positions, not list order. The kind "RPro SS" always comes with "104126".
                // "Header Text", "Text" and "Number" always come with "-". Each group ends with a
                // "Text" row spelled either "Remarks" or "Remark". Groups 111103101 and 111103102
                // repeat the same ten texts.
                Compliences.AddRange(new List<Compliance>()
                {
                    new Compliance("111101101001", "Cutting", "Header Text", "-", 1),
                    new Compliance("111101101002", "Cutting removing and disposing of all materials (eg. Trees. roots. stumps. grass. garbage. rubbish and etc) up to 150mm", "RPro SS", "104126", 2),
                    new Compliance("111101101003", "Is required level of embankment cutting and maintained slope is as per approved PandP drawing and Standards", "RPro SS", "104126", 3),
                    new Compliance("111101101004", "Is black cotton soil layer removed and soil treatment done for the black cotton soil layer", "RPro SS", "104126", 4),
                    new Compliance("111102101001", "If yes above. bring to the notice of the project manager and adequate precautions to be taken while excavation.", "RPro SS", "104126", 1),
                    new Compliance("111102101002", "Check wheter the excavated pits are adequately shored-timbered?", "RPro SS", "104126", 2),
                    new Compliance("111102101003", "Are the excavated areas provided with fences - barricades?", "RPro SS", "104126", 3),
                    new Compliance("111101101005", "Is required width of cutting has done as per TCS", "RPro SS", "104126", 5),
                    new Compliance("111101101006", "Filling", "Header Text", "-", 6),
                    new Compliance("111101101007", "Is embankment filling has done by approved borrow area material and free from roots- disintegrated soft rocks- boulders-laminated rocks-debris- coarse material ? ( Max. allowable size of boulders in Embankment is 75mm and in Sub grade is 50mm as per clause 305.2.1.4 of MoRTandH specifications)", "RPro SS", "104126", 7),
                    new Compliance("111101101008", "Is the ripping and removal of disintegrated soft rocks- boulders- laminated rocks- debris- coarse material from the filling layer has done.", "RPro SS", "104126", 8),
                    new Compliance("111101101009", "Compaction:", "Header Text", "-", 9),
                    new Compliance("111101101010", "Is loosen the thickness of layer before compaction", "RPro SS", "104126", 10),
                    new Compliance("111101101011", "Is multiple rolling passes done to achieve required compaction", "RPro SS", "104126", 11),
                    new Compliance("111101101012", "Is the required thickness of compacted layer maintained in each layer as per approved pavement design", "RPro SS", "104126", 12),
                    new Compliance("111101101013", "Are the compaction requirements for embankment and subgrade achieved as per Table 300-2 of MoRTandH sepcification", "RPro SS", "104126", 13),
                    new Compliance("111101101014", "Is required OMC maintained", "RPro SS", "104126", 14),
                    new Compliance("111101101015", "Is the Calibration regularly done for the FDD Instruments", "RPro SS", "104126", 15),
                    new Compliance("111101101016", "Are the required levels and toe marks achieved after compaction- rolling on top of embankment or subgrade as per PandP", "RPro SS", "104126", 16),
                    new Compliance("111103101001", "By taking the reference of NGL. Sections are made of an average depth 150mm and all materials are removed such as trees. bushes. shrubs. stumps. roots. grass. weeds. top organic soil to an average depth of 150 mm in thickness to maintaining the camber with the help of Grader or Dozer.", "RPro SS", "104126", 1),
                    new Compliance("111103101002", "If filling soil is over moist. bench is made of filling soil at borrow area then started loading the trucks. spreaded at site and allowed drying to get the desired moisture content by aeration and Sunlight.", "RPro SS", "104126", 2),
                    new Compliance("111103101003", "If filling soil is dry or below desired moisture Content. water is added in borrow area one day before of transportation to get moist.", "RPro SS", "104126", 3),
                    new Compliance("111103101004", "Dumping has been done at certain- predetermined distance to maintain the required thickness of EMB. SG and shoulder and avoid over use of machines.", "RPro SS", "104126", 4),
                    new Compliance("111103101005", "Steel - wooden thickness marked pegs on both sides are fixed at regular intervals to maintain the layer thickness and uniform compaction", "RPro SS", "104126", 5),
                    new Compliance("111103101006", "The embankment - Sub-grade is to be built sufficiently wider than the design dimension so that surplus material may be trimmed. ensuring that the remaining material is intact of desired density and the specified side slopes.", "RPro SS", "104126", 6),
                    new Compliance("111103101007", "Wherever water logging is there. non-cohesive soil is filled from one side and pushed forward by replacing the water as well as slush.", "RPro SS", "104126", 7),
                    new Compliance("111103101008", "Rolling is commenced at the lower edge and proceed towards upper edge longitudinally for portion having unidirectional or on super elevation.", "RPro SS", "104126", 8),
                    new Compliance("111103101009", "Light sprinkling of water is done prior to dump or spread the material for the next layer.", "RPro SS", "104126", 9),
                    new Compliance("111103101010", "Pre-determined number of passes is continued on the full width till to achieve the required compaction. Over passes may cause surface cracks and costing to the company.", "RPro SS", "104126", 10),
                    new Compliance("111103101011", "Remarks", "Text", "-", 11),
                    new Compliance("111101101017", "Remarks", "Text", "-", 17),
                    new Compliance("111103102001", "By taking the reference of NGL. Sections are made of an average depth 150mm and all materials are removed such as trees. bushes. shrubs. stumps. roots. grass. weeds. top organic soil to an average depth of 150 mm in thickness to maintaining the camber with the help of Grader or Dozer.", "RPro SS", "104126", 1),
                    new Compliance("111103102002", "If filling soil is over moist. bench is made of filling soil at borrow area then started loading the trucks. spreaded at site and allowed drying to get the desired moisture content by aeration and Sunlight.", "RPro SS", "104126", 2),
                    new Compliance("111103102003", "If filling soil is dry or below desired moisture Content. water is added in borrow area one day before of transportation to get moist.", "RPro SS", "104126", 3),
                    new Compliance("111103102004", "Dumping has been done at certain- predetermined distance to maintain the required thickness of EMB. SG and shoulder and avoid over use of machines.", "RPro SS", "104126", 4),
                    new Compliance("111103102005", "Steel - wooden thickness marked pegs on both sides are fixed at regular intervals to maintain the layer thickness and uniform compaction", "RPro SS", "104126", 5),
                    new Compliance("111103102006", "The embankment - Sub-grade is to be built sufficiently wider than the design dimension so that surplus material may be trimmed. ensuring that the remaining material is intact of desired density and the specified side slopes.", "RPro SS", "104126", 6),
                    new Compliance("111103102007", "Wherever water logging is there. non-cohesive soil is filled from one side and pushed forward by replacing the water as well as slush.", "RPro SS", "104126", 7),
                    new Compliance("111103102008", "Rolling is commenced at the lower edge and proceed towards upper edge longitudinally for portion having unidirectional or on super elevation.", "RPro SS", "104126", 8),
                    new Compliance("111103102009", "Light sprinkling of water is done prior to dump or spread the material for the next layer.", "RPro SS", "104126", 9),
                    new Compliance("111103102010", "Pre-determined number of passes is continued on the full width till to achieve the required compaction. Over passes may cause surface cracks and costing to the company.", "RPro SS", "104126", 10),
                    new Compliance("111103102011", "Remark", "Text", "-", 11),
                    new Compliance("111102101004", "Are the excavated material kept from the edge of the pit-trench by at least 1 meter.", "RPro SS", "104126", 4),
                    new Compliance("111102101005", "Are the heavy equipment such as cranes. shovels. backtoe loaders etc. kept away at least 6 meters from the edge of excavated pit?", "RPro SS", "104126", 5),
                    new Compliance("111102101006", "Are danger signs provided near the excavated area?", "RPro SS", "104126", 6),
                    new Compliance("111102101007", "Means of access and exit from the work area provided?", "RPro SS", "104126", 7),
                    new Compliance("111102101008", "Check set out.", "RPro SS", "104126", 8),
                    new Compliance("111102101009", "Check excavation size with tolerance (offset)", "RPro SS", "104126", 9),
                    new Compliance("111102101010", "Check for loose materials - loose soil.", "RPro SS", "104126", 10),
                    new Compliance("111102101011", "Check bottom of excavation (indicate proposed GL-Basement level with respect to existing road)", "RPro SS", "104126", 11),
                    new Compliance("111102101012", "Remark", "Text", "-", 12),
                    new Compliance("111104102001", "Productions of WMM is prepared from approved mixing plant of capacity having provision for controlled addition of water and forced-positive mixing arrangement like pugmill  plant to get homogenous and uniform mix.", "RPro SS", "104126", 1),
                    new Compliance("111104102002", "Before commencement of laying the WMM. lateral confinement of WMM is done by laying materials adjoining shoulders along with that of WMM layer.", "RPro SS", "104126", 2),
                    new Compliance("111104102003", "Light sprinkling of water is done on GSB surface prior to paving the WMM material for the next layer.", "RPro SS", "104126", 3),
                    new Compliance("111104102004", "The WMM Mix is spread by self propelled paver finisher to maintain the  requried layer thickness and even surface.", "RPro SS", "104126", 4),
                    new Compliance("111104102005", "Pre-determined number of passes is continued on the full width till the required compaction achieved. Over passes may cause disintegration of material and costing to the company.", "RPro SS", "104126", 5),
                    new Compliance("111104102006", "Before Primimg WMM surface is cleaned with the help of hydraulic broomer to get penetration of bitumen emulsion.", "RPro SS", "104126", 6),
                    new Compliance("111104102007", "Remark", "Text", "-", 7),
                    new Compliance("111105103001", "Materials", "Header Text", "-", 1),
                    new Compliance("111105103002", "Is the aggregates are approved as per MORTH  Clause 507", "RPro SS", "104126", 2),
                    new Compliance("111105103003", "Is the bitumen approved as per MORTH Clause 507 and 521", "RPro SS", "104126", 3),
                    new Compliance("111105103004", "Mix", "Header Text", "-", 4),
                    new Compliance("111105103005", "Is the mix as per the approved Job mix", "RPro SS", "104126", 5),
                    new Compliance("111105103006", "Is the Hot mix plant of adequate capacity and can produce a uniform mix and approved", "RPro SS", "104126", 6),
                    new Compliance("111105103007", "Is the surface on which bituminous concrete is to be laid is prepared to start the work", "RPro SS", "104126", 7),
                    new Compliance("111105103008", "Temperature of binder during mixing (150oC to 165oC)", "RPro SS", "104126", 8),
                    new Compliance("111105103009", "Temperature of aggregate during mixing (150oC to 170oC)", "RPro SS", "104126", 9),
                    new Compliance("111105103010", "Temperature difference between the aggregates and the binder not more than 14oC", "RPro SS", "104126", 10),
                    new Compliance("111105103011", "Whether the mixing is homogenous", "RPro SS", "104126", 11),
                    new Compliance("111105103012", "Whether the mix is transported from the mixing plant to the point of use in suitable tipper vehicles", "RPro SS", "104126", 12),
                    new Compliance("111105103013", "Whether the tippers are clean and covered", "RPro SS", "104126", 13),
                    new Compliance("111105103014", "Whether tack coat has been applied", "RPro SS", "104126", 14),
                    new Compliance("111105103015", "Is the tests are conduct as per provide Quality Assurance Plan (QAP)", "RPro SS", "104126", 15),
                    new Compliance("111105103016", "Spreading and rolling", "Header Text", "-", 16),
                    new Compliance("111105103017", "Whether the mix is spread by means of a sensor paver", "RPro SS", "104126", 17),
                    new Compliance("111105103018", "Is the rolling done by 8 to 12 MT dead weight smooth wheeled roller or a vibratory roller with vibration switched off", "RPro SS", "104126", 18),
                    new Compliance("111105103019", "Is the intermediate rolling done with a 12 to 15 MT pneumatic tired roller having nine wheels and tire pressure of at least 5.6 kg-cm2", "RPro SS", "104126", 19),
                    new Compliance("111105103020", "Is the final rolling done with a 6 to 8 MT smooth wheeled roller or vibratory roller", "RPro SS", "104126", 20),
                    new Compliance("111105103021", "Remark", "Text", "-", 21),
                    new Compliance("111104101001", "Light sprinkling of water is done on SG surface prior to dumping and spreading the GSB material for the next layer.", "RPro SS", "104126", 1),
                    new Compliance("111104101002", "Arrangements are made to sprinkle the water on GSB and mixed with mechanical equipments to ensure homogeneous and uniform mix at stock yard to achieve the desire moisture for required compaction. prevent the segregation and avoid the bumping due to getting moist the underneath layer of Subgrade.", "RPro SS", "104126", 2),
                    new Compliance("111104101003", "Dumping is done at certain - predetermined distance to maintain the requried compacted thickness of GSB.", "RPro SS", "104126", 3),
                    new Compliance("111104101004", "Steel - wooden thickness marked pegs on both sides are fixed at regular intervals to maintain the layer thickness and uniform compaction.", "RPro SS", "104126", 4),
                    new Compliance("111104101005", "Before commencement of spreading the GSB or at the time of preparation of SG. offset of GSB is confined to avoid loss of material and prevent of segregation.", "RPro SS", "104126", 5),
                    new Compliance("111104101006", "Rolling is commenced at the lower edge and proceed towards upper edge longitudinally for portion having unidirectional or on super elevation.", "RPro SS", "104126", 6),
                    new Compliance("111104101007", "Pre-determined number of passes is continued on the full width till the required compaction achieved. Over passes may cause disintegration of material and costing to the company.", "RPro SS", "104126", 7),
                    new Compliance("111104101008", "Remark", "Text", "-", 8),
                    new Compliance("111103103001", "To check and ensure the following", "Header Text", "-", 1),
                    new Compliance("111103103002", "a) Length", "Number", "-", 2),
                    new Compliance("111103103003", "b) Roadway width ( 6.00m-7.50m)", "Number", "-", 3),
                    new Compliance("111103103004", "c) Carriage way width (3.00m -3.75m)", "Number", "-", 4),
                    new Compliance("111103103005", "d) Shoulder width (1.875m -1.50m)", "Number", "-", 5),
                    new Compliance("111103103006", "e) CC pavement width", "Number", "-", 6),
                    new Compliance("111103103007", "f) Camber of shoulders and embankment", "Number", "-", 7),
                    new Compliance("111103103008", "Remark", "Text", "-", 8),
                    new Compliance("111105105001", "Materials", "Header Text", "-", 1),
                    new Compliance("111105105002", "Is the aggregates approved as per MORTH  Clause 509", "RPro SS", "104126", 2),
                    new Compliance("111105105003", "Is the filler material approved as per MORTH Clause 507.2.4", "RPro SS", "104126", 3),
                    new Compliance("111105105004", "Is the bitumen approved as per MORTH Clause 509", "RPro SS", "104126", 4),
                    new Compliance("111105105005", "Mix", "Header Text", "-", 5),
                    new Compliance("111105105006", "Is the mix as per the approved Job mix", "RPro SS", "104126", 6),
                    new Compliance("111105105007", "Is the Hot mix plant of adequate capacity and can produce a uniform mix and approved", "RPro SS", "104126", 7),
                    new Compliance("111105105008", "Is the surface on which bituminous concrete is to be laid is prepared to start the work", "RPro SS", "104126", 8),
                    new Compliance("111105105009", "Temperature of binder during mixing (150oC to 165oC)", "RPro SS", "104126", 9),
                    new Compliance("111105105010", "Temperature of aggregate during mixing (150oC to 170oC)", "RPro SS", "104126", 10),
                    new Compliance("111105105011", "Temperature difference between the aggregates and the binder not more than 14oC", "RPro SS", "104126", 11),
                    new Compliance("111105105012", "Whether the mixing is homogenous", "RPro SS", "104126", 12),
                    new Compliance("111105105013", "Whether the mix is transported from the mixing plant to the point of use in suitable tipper vehicles", "RPro SS", "104126", 13),
                    new Compliance("111105105014", "Whether the tippers are clean and covered", "RPro SS", "104126", 14),
                    new Compliance("111105105015", "Whether tack coat has been applied", "RPro SS", "104126", 15),
                    new Compliance("111105105016", "Spreading and rolling", "Header Text", "-", 16),
                    new Compliance("111105105017", "Whether the mix is spread by means of a sensor paver", "RPro SS", "104126", 17),
                    new Compliance("111105105018", "Is the rolling done by 8 to 12 MT dead weight smooth wheeled roller or a vibratory roller with vibration switched off", "RPro SS", "104126", 18),
                    new Compliance("111105105019", "Is the intermediate rolling done with a 12 to 15 MT pneumatic tired roller having nine wheels and tire pressure of at least 5.6 kg-cm2", "RPro SS", "104126", 19),
                    new Compliance("111105105020", "Is the final rolling done with a 6 to 8 MT smooth wheeled roller or vibratory roller", "RPro SS", "104126", 20),
                    new Compliance("111105105021", "Remarks", "Text", "-", 21)
                }, DBConn);
            }
            catch { }
        }

        /// <summary>
        /// Builds a three-level tree of Resource rows and adds it in one Resources.IAddRange call.
        /// The level is shown by code length: a 3-digit code such as 901, a 6-digit code that
        /// extends it (901101), and a 9-digit leaf that extends that (901101101). Only the
        /// nine-digit leaves are used by ReadWFItem_IDC, so renaming a leaf code means editing the
        /// matching WFItem row too.
        /// </summary>
        public static void ReadItems_IDC(System.Data.SqlClient.SqlConnection DBConn)
        {
            // As in the other loaders, the empty catch hides any failure. Because the list is
            // built before the single IAddRange call, an exception in a constructor means no
            // Resource row from this method is passed on.
            try
            {
                // All rows are gathered in one local list first, so the whole tree reaches
                // IAddRange as a single batch instead of one call per row.
                List<Resource> rrs = new List<Resource>();
                // Top-level row for the 901 branch. In the 901–903 rows, 3- and 6-digit codes pass
                // "-" as the sixth argument, and 9-digit leaves pass "131113". Every row in this
                // method passes zero for all the double and int arguments before the sequence
                // number.
                rrs.Add(new Resource("901", "IDC-LEG", "IDC-LEGAL", "IDC-LEGAL", 0d, "-", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 1, true));
                // Middle level under 901. Each row's sequence number is one more than the row
                // before, from 1 here at 901 up to 17 at 903101104. Inserting a row into this
                // block means renumbering the rows after it.
                rrs.Add(new Resource("901101", "LEG-1.01", "PROFESSIONAL CHARGES", "PROFESSIONAL CHARGES", 0d, "-", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 2, true));
                // First leaf of 901101. Leaves carry "131113" where their parents carry "-", which
                // is the only argument besides codes, names and sequence that differs between
                // levels in this block.
                rrs.Add(new Resource("901101101", "PC-1.01", "Labour License", "Labour License", 0d, "131113", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 3, true));
                rrs.Add(new Resource("901101102", "PC-1.02", "Legal Advocate Fees", "Legal Advocate Fees", 0d, "131113", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 4, true));
                rrs.Add(new Resource("901101103", "PC-1.03", "Sales Tax Purpose - Advocate Fees", "Sales Tax Purpose - Advocate Fees", 0d, "131113", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 5, true));
                rrs.Add(new Resource("901101104", "PC-1.04", "Legal Documentation Consultation Charges", "Legal Documentation Consultation Charges", 0d, "131113", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 6, true));
                rrs.Add(new Resource("901101105", "PC-1.05", "Stamp and Notary Expenses", "Stamp and Notary Expenses", 0d, "131113", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 7, true));

                // Second branch. Its fourth argument is "DESIGN", not the "IDC-DESIGN" used as the
                // third, whereas in 901 and 903 the top row passes the same text for both.
                rrs.Add(new Resource("902", "IDC-DES", "IDC-DESIGN", "DESIGN", 0d, "-", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 8, true));
                // The 902 branch has one middle row, 902102, with two leaves, sequences 10 and 11.
                rrs.Add(new Resource("902102", "DES-1.01", "DESIGN AND SURVEY", "DESIGN AND SURVEY", 0d, "-", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 9, true));
                rrs.Add(new Resource("902102101", "DnS-1.01", "Survey Instruments", "Survey Instruments", 0d, "131113", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 10, true));
                rrs.Add(new Resource("902102102", "DnS-1.02", "Design Consultant", "Design Consultant", 0d, "131113", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 11, true));

                // Third branch, holding sequences 12 to 17. Its four leaves, 903101101–104, are
                // the last rows that ReadWFItem_IDC links under 101901901.
                rrs.Add(new Resource("903", "IDC-EHS", "IDC-EHS", "IDC-EHS", 0d, "-", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 12, true));
                rrs.Add(new Resource("903101", "EHS-1.01", "ENVIRONMENT HEALTH SAFETY", "ENVIRONMENT HEALTH SAFETY", 0d, "-", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 13, true));
                // The second argument here runs EHS-1.011 to EHS-1.014, while the code keeps the
                // plain 101–104 suffix pattern used by the other branches.
                rrs.Add(new Resource("903101101", "EHS-1.011", "Pollution NOC", "Pollution NOC", 0d, "131113", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 14, true));
                rrs.Add(new Resource("903101102", "EHS-1.012", "Safety Related Materials PPES", "Safety Related Materials PPES", 0d, "131113", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 15, true));
                rrs.Add(new Resource("903101103", "EHS-1.013", "First Aid Safety Signage Rewards", "First Aid Safety Signage Rewards", 0d, "131113", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 16, true));
                rrs.Add(new Resource("903101104", "EHS-1.014", "EHS Consultant", "EHS Consultant", 0d, "131113", 0d, 0d, 0d, ' ', 0d, 0d, 0, 0, 0, false, 1, "", "-", 17, true));

                // The 904 branch differs from 901–903. Its rows pass 'Q' instead of ' ' as the
                // tenth argument. Its 3- and 6-digit rows pass "-9999" where 901–903 use "-", and
                // its leaves pass "103104". This top row alone passes "-" instead of "" as the
                // eighteenth argument.
                rrs.Add(new Resource("904", "IDC-Camp Establishment", "IDC-Camp Est.", "IDC-Camp Establishment", 0d, "-9999", 0d, 0d, 0d, 'Q', 0d, 0d, 0, 0, 0, false, 1, "-", "-", 175, true));
                // Sequence numbering in 904 restarts at 175. Only the 3- and 6-digit rows get
                // numbers, 175 to 179 in list order. Every 9-digit leaf in this branch passes 0
                // instead.
                rrs.Add(new Resource("904101", "Quarry Est.", "Quarry Est.", "Quarry Establishment", 0d, "-9999", 0d, 0d, 0d, 'Q', 0d, 0d, 0, 0, 0, false, 1, "", "-", 176, true));
                // Leaf with sequence 0. Its code, 904101101, is the first row ReadWFItem_IDC links
                // under 101901902.
                rrs.Add(new Resource("904101101", "Q Foundation", "Q Foundation", "Quarry Foundation", 0d, "103104", 0d, 0d, 0d, 'Q', 0d, 0d, 0, 0, 0, false, 1, "", "-", 0, true));
                // Sequence 177 continues from 904101's 176. Its leaf on the next line, 904102101,
                // again passes 0.
                rrs.Add(new Resource("904102", "CBP Est.", "CBPEst.", "Concrete Batching Plant Establishment", 0d, "-9999", 0d, 0d, 0d, 'Q', 0d, 0d, 0, 0, 0, false, 1, "", "-", 177, true));
                rrs.Add(new Resource("904102101", "CBP Foundation", "CBP Foundation", "CBP Foundation", 0d, "103104", 0d, 0d, 0d, 'Q', 0d, 0d, 0, 0, 0, false, 1, "", "-", 0, true));
                // 904103 has no leaf rows here. ReadWFItem_IDC therefore has no entry under it,
                // unlike 904101, 904102 and 904104.
                rrs.Add(new Resource("904103", "Crusher Est.", "Crusher Est.", "Crusher Est.", 0d, "-9999", 0d, 0d, 0d, 'Q', 0d, 0d, 0, 0, 0, false, 1, "", "-", 178, true));
                // 904104 is the only 904 middle row with two leaves, 904104101 and 904104102. Both
                // appear as the last two WFItem rows under 101901902.
                rrs.Add(new Resource("904104", "Site Office", "Site Office ", "Site Office", 0d, "-9999", 0d, 0d, 0d, 'Q', 0d, 0d, 0, 0, 0, false, 1, "", "-", 179, true));
                rrs.Add(new Resource("904104101", "SO Concrete", "SO Concrete", "SO Concrete", 0d, "103104", 0d, 0d, 0d, 'Q', 0d, 0d, 0, 0, 0, false, 1, "", "-", 0, true));
                rrs.Add(new Resource("904104102", "SO Excav", "SO Excav", "SO Excavation", 0d, "103104", 0d, 0d, 0d, 'Q', 0d, 0d, 0, 0, 0, false, 1, "", "-", 0, true));

                // The whole tree goes to IAddRange in one call, with the caller's connection and
                // false as the third argument. ReadResource uses a different method,
                // Resources.RAddRange, for its batch.
                Resources.IAddRange(DBConn, rrs,false);
            }
            catch { }
        }

        /// <summary>
        /// Links IDC resource leaves to two parent codes by building WFItem rows and passing them
        /// to WFItems.AddRange in one call. Each row passes a parent code, a nine-digit Resource
        /// code from ReadItems_IDC, four zeros, a sequence number and an empty string.
        /// </summary>
        public static void ReadWFItem_IDC(System.Data.SqlClient.SqlConnection DBConn)
        {
            // The empty catch swallows any exception from building the rows or from
            // WFItems.AddRange, so a failed link is not reported.
            try
            {
                // The list holds one row for each nine-digit leaf that ReadItems_IDC adds: eleven
                // for the 901–903 branches and four for 904. Adding a leaf there without a row
                // here leaves it unlinked.
                List<WFItem> wfitems = new List<WFItem>();
                // Rows under 101901901 take sequence numbers 17 to 27, one per leaf, in the same
                // order the leaves appear in ReadItems_IDC: 901101101–105, then 902102101–102,
                // then 903101101–104.
                wfitems.Add(new WFItem("101901901", "901101101", 0, 0, 0, 0, 17, ""));
                wfitems.Add(new WFItem("101901901", "901101102", 0, 0, 0, 0, 18, ""));
                wfitems.Add(new WFItem("101901901", "901101103", 0, 0, 0, 0, 19, ""));
                wfitems.Add(new WFItem("101901901", "901101104", 0, 0, 0, 0, 20, ""));
                wfitems.Add(new WFItem("101901901", "901101105", 0, 0, 0, 0, 21, ""));
                wfitems.Add(new WFItem("101901901", "902102101", 0, 0, 0, 0, 22, ""));
                wfitems.Add(new WFItem("101901901", "902102102", 0, 0, 0, 0, 23, ""));
                wfitems.Add(new WFItem("101901901", "903101101", 0, 0, 0, 0, 24, ""));
                wfitems.Add(new WFItem("101901901", "903101102", 0, 0, 0, 0, 25, ""));
                wfitems.Add(new WFItem("101901901", "903101103", 0, 0, 0, 0, 26, ""));
                wfitems.Add(new WFItem("101901901", "903101104", 0, 0, 0, 0, 27, ""));

                // Rows under 101901902 restart at sequence 1 and run to 4. They cover only the 904
                // leaves, which ReadItems_IDC gives sequence 0.
                wfitems.Add(new WFItem("101901902", "904101101", 0, 0, 0, 0, 1, ""));
                wfitems.Add(new WFItem("101901902", "904102101", 0, 0, 0, 0, 2, ""));
                wfitems.Add(new WFItem("101901902", "904104101", 0, 0, 0, 0, 3, ""));
                wfitems.Add(new WFItem("101901902", "904104102", 0, 0, 0, 0, 4, ""));

                // All fifteen links are added in one call, with "9" as the third argument.
                WFItems.AddRange(DBConn, wfitems, "9");
            }
            catch { }
        }

        /// <summary>
        /// Passes a PrjIDC list to PrjIDCs.AddRange inside the same swallow-all try block as the
        /// other loaders.
        /// </summary>
        public static void ReadIDC(System.Data.SqlClient.SqlConnection DBConn)
        {
            try
            {
                // Nothing is added to this list, so PrjIDCs.AddRange receives zero items.
                List<PrjIDC> idcs = new List<PrjIDC>();
                // The call still runs with the connection and true as the third argument. Whatever
                // that method does for an empty list runs every time this loader is called.
                PrjIDCs.AddRange(DBConn, idcs, true);
            }
            catch { }
        }

        /// <summary>
        /// Builds the main resource catalogue by concatenating seven ReadResource_* helpers. The
        /// combined list goes to Resources.RAddRange, and only then is Resources.CheckAllGrps
        /// called.
        /// </summary>
        public static void ReadResource(System.Data.SqlClient.SqlConnection DBConn)
        {
            // Any exception is swallowed here. If one helper throws, the rows already returned by
            // earlier helpers are dropped with the local list: RAddRange and CheckAllGrps are both
            // skipped.
            try
            {
                // Gathering everything in one list first means RAddRange receives the full
                // catalogue in one call rather than seven.
                List<Resource> rrs = new List<Resource>();
                // Each helper receives DBConn and returns a sequence that AddRange appends. The
                // combined list keeps helper order: construction material first and B2B last, with
                // each helper's own row order inside its block.
                rrs.AddRange(ReadResource_Construction_Material(DBConn));
                rrs.AddRange(ReadResource_Manpower(DBConn));
                rrs.AddRange(ReadResource_Machinery(DBConn));
                rrs.AddRange(ReadResource_Material_Transportation(DBConn));
                rrs.AddRange(ReadResource_Services(DBConn));
                rrs.AddRange(ReadResource_Financial(DBConn));
                // B2B is the last helper called. Its rows end the combined list, and it runs only
                // if the six helpers before it returned without throwing.
                rrs.AddRange(ReadResource_B2B(DBConn));
                // RAddRange gets the complete combined list in one call, with the same connection
                // passed to every helper.
                Resources.RAddRange(DBConn, rrs);
                // CheckAllGrps takes no arguments and runs only after RAddRange returns without
                // throwing. If RAddRange fails, the catch skips this call too.
                Resources.CheckAllGrps();
            }
            catch { }
        }
        #endregion
    }
}
