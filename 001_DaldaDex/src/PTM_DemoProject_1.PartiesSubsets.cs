/*
 * Builds fixed lookup tables as in-memory lists: processor parties (subcontractors, vendors, an
 * empty client set and general answer choices), process locations with chainages, chainage breaks,
 * and subsets. Every reader makes a new list from literals on each call, and every reader returns
 * an empty list from its catch, so a caller never sees null or an exception from these methods.
 * Rows form two-level trees through their codes: a short group code, and member codes that begin
 * with it. Read_Subsets joins the section readers into one list in a fixed order. No state is
 * shared between the methods, so they can be called in any order and any number of times.
 */
using CQBClasses;
using DevExpress.XtraEditors;
using DevExpress.XtraGantt;
using DevExpress.XtraTreeList;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        #region "Processors"

        #region "Read_Processor_SubContractor"

        /// <summary>
        ///  Processor SubContractor
        /// </summary>
        /// <returns></returns>
        public static List<Processor> ReadProcessor_SubContractor()
        {
            // The list is built only from constants. The catch keeps callers from ever receiving
            // null: on any failure they get an empty list instead.
            try
            {
                // Each group row has a six-digit code and a short code "SC-n". Each subcontractor
                // under it has a nine-digit code starting with the group code and a short code
                // "SC-n.xx". The fourth value rises by one from row to row across both groups.
                List<Processor> L_P = new List<Processor>
                {
                    new Processor("301101","Road SubContractor", "Road SubContractor",196,"SC-1","-","-","-"),
                    new Processor("301101101","Sangam Construction", "Sangam Construction",197,"SC-1.01","-","-","-"),
                    new Processor("301101102","Gayatri Enterprises", "Gayatri Enterprises",198,"SC-1.02","-","-","-"),
                    new Processor("301101103","Kamal Enterprise", "Kamal Enterprise",199,"SC-1.03","-","-","-"),
                    new Processor("301101104","Transol Venture LLP", "Transol Venture LLP",200,"SC-1.04","-","-","-"),
                    new Processor("301101105","Contractor Person A", "Contractor Person A",201,"SC-1.05","-","-","-"),
                    new Processor("301101106","Prachi Enterprises", "Prachi Enterprises",202,"SC-1.06","-","-","-"),
                    new Processor("301101107","Indus Engineers", "Indus Engineers",203,"SC-1.07","-","-","-"),
                    new Processor("301101108","Jagruti Enterprises", "Jagruti Enterprises",204,"SC-1.08","-","-","-"),
                    new Processor("301101109","Globle Enterprise", "Globle Enterprise",205,"SC-1.09","-","-","-"),
                    new Processor("301101110","Harsh Enterprises", "Harsh Enterprises",206,"SC-1.10","-","-","-"),
                    new Processor("301101111","Ashapura Engineering", "Ashapura Engineering",207,"SC-1.11","-","-","-"),
                    new Processor("301101112","Adinath Industries", "Adinath Industries",208,"SC-1.12","-","-","-"),
                    new Processor("301101113","Balaji Enterprises", "Balaji Enterprises",209,"SC-1.13","-","-","-"),
                    new Processor("301101114","Ashtech India Pvt Ltd", "Ashtech India Pvt Ltd",210,"SC-1.14","-","-","-"),
                    new Processor("301101115","Darshana Enterprise", "Darshana Enterprise",211,"SC-1.15","-","-","-"),
                    new Processor("301101116","D.S.M Enterprises", "D.S.M Enterprises",212,"SC-1.16","-","-","-"),
                    new Processor("301101117","Excel Engineers", "Excel Engineers",213,"SC-1.17","-","-","-"),
                    new Processor("301101118","Sample Works Enterprises", "Sample Works Enterprises",214,"SC-1.18","-","-","-"),
                    new Processor("301101119","Contractor Person B", "Contractor Person B",215,"SC-1.19","-","-","-"),
                    new Processor("301101120","Ketan Enterprises", "Ketan Enterprises",216,"SC-1.20","-","-","-"),
                    new Processor("301102","Structure SubContractor", "Structure SubContractor",217,"SC-2","-","-","-"),
                    new Processor("301102101","Contractor Person C", "Contractor Person C",218,"SC-2.01","-","-","-"),
                    new Processor("301102102","Vertex Infracore Solutions", "Vertex Infracore Solutions",219,"SC-2.02","-","-","-"),
                    new Processor("301102103","ES Infraserve Pvt. Ltd", "ES Infraserve Pvt. Ltd",220,"SC-2.03","-","-","-"),
                    new Processor("301102104","J.M. Prakash & Co.", "J.M. Prakash & Co.",221,"SC-2.04","-","-","-"),
                    new Processor("301102105","Navkar Enterprise", "Navkar Enterprise",222,"SC-2.05","-","-","-"),
                    new Processor("301102106","Indian Infratech", "Indian Infratech",223,"SC-2.06","-","-","-"),
                    new Processor("301102107","Varad Enterprise", "Varad Enterprise",224,"SC-2.07","-","-","-"),
                    new Processor("301102108","Contractor Person D", "Contractor Person D",225,"SC-2.08","-","-","-"),
                    new Processor("301102109","N.R. Construction", "N.R. Construction",226,"SC-2.09","-","-","-"),
                    new Processor("301102111","Omkar Multi Services", "Omkar Multi Services",227,"SC-2.11","-","-","-"),
                    new Processor("301102112","VD Engineering", "VD Engineering",228,"SC-2.12","-","-","-"),
                    new Processor("301102113","Contractor Person E", "Contractor Person E",229,"SC-2.13","-","-","-"),
                    new Processor("301102114","Contractor Person F", "Contractor Person F",230,"SC-2.14","-","-","-"),
                };
                // L_P holds 35 rows: group "301101" at 196 with 20 members at 197 to 216, then
                // group "301102" at 217 with 13 members at 218 to 230. Under "301102" the member
                // codes skip "301102110", so the short codes jump from "SC-2.09" to "SC-2.11". On
                // every member row the code's last two digits match the short code's suffix, as
                // "301102111" with "SC-2.11".
                return L_P;
            }
            catch
            {
                // A bare catch traps every exception type. The list returned here is a new
                // instance on each call, and so is the one on the success path. A caller that adds
                // or removes rows changes only its own copy, and the next call starts again from
                // the literals.
                return new List<Processor>();
            }
        }

        #endregion

        #region "Read_Processor_Vendors"

        /// <summary>
        ///  Processor Vendors
        /// </summary>
        /// <returns></returns>
        public static List<Processor> ReadProcessor_Vendors()
        {
            // If building the list fails, callers get an empty list rather than an exception.
            try
            {
                // Supplier groups use six-digit codes, and each supplier's nine-digit code starts
                // with its group's code. The fourth values are not contiguous between groups.
                List<Processor> L_P = new List<Processor>
                {
                    new Processor("321125","Fuel Suppliers", "Fuel Suppliers",232,"VN-1","-","-","-"),
                    new Processor("321125101","Bharat Service Center", "Bharat Service Center",233,"VN-1.01","-","-","-"),
                    new Processor("321125102","Chakan Petrol Pump", "Chakan Petrol Pump",234,"VN-1.02","-","-","-"),
                    new Processor("321125103","Namjoshi Petroleum", "Namjoshi Petroleum",235,"VN-1.03","-","-","-"),
                    new Processor("321127","Cement Suppliers", "Cement Suppliers",238,"VN-3","-","-","-"),
                    new Processor("321127102","Orient Cement", "Orient Cement",239,"VN-3.02","-","-","-"),
                    new Processor("321127104","Dalmia Cement", "Dalmia Cement",240,"VN-3.04","-","-","-"),
                    new Processor("321127106","UltraTech Cement", "UltraTech Cement",242,"VN-3.06","-","-","-"),
                    new Processor("321129","Steel Suppliers", "Steel Suppliers",246,"VN-5","-","-","-"),
                    new Processor("321129101","Jain Trade Links", "Jain Trade Links",247,"VN-5.01","-","-","-"),
                    new Processor("321129102","Labdhi Enterprise", "Labdhi Enterprise",248,"VN-5.02","-","-","-"),
                    new Processor("321129103","Badiyani Steel", "Badiyani Steel",249,"VN-5.03","-","-","-"),
                    new Processor("321129104","IRON Steel Merchants", "IRON Steel Merchants",250,"VN-5.04","-","-","-"),
                    new Processor("321129105","Champion Dealers", "Champion Dealers",251,"VN-5.05","-","-","-"),
                    new Processor("321130","Murrum Supplier", "Murrum Supplier",276,"1","-","-","-"),
                    new Processor("321130101","Tirupati traders", "Murrum Supplier",277,"11","-","-","-"),
                    new Processor("321131","FlyAsh Suppliers", "FlyAsh Suppliers",462,"VN-6","-","-","-"),
                    new Processor("321131101","JVC India", "JVC India",463,"VN-6.1","-","-","-"),
                };
                // L_P holds 18 rows in five groups. The group codes 321125, 321127, 321129, 321130
                // and 321131 are not consecutive. Member suffixes can also skip inside a group:
                // "321127" has 102, 104 and 106. A code therefore can't be worked out by counting
                // rows; it has to be read from the row itself. The fourth values jump too, for
                // example from 251 to 276 and from 277 to 462.
                return L_P;
            }
            catch
            {
                // The whole list is built inside the try, so a failure partway through leaves
                // nothing half-filled for the caller. The caller gets either all 18 rows or none
                // of them.
                return new List<Processor>();
            }
        }

        #endregion

        #region "Read_Processor_Client"

        /// <summary>
        ///  Processor Client
        /// </summary>
        /// <returns></returns>
        public static List<Processor> ReadProcessor_Client()
        {
            // No list literal is built here, unlike the other processor readers, yet the return
            // type is the same. A caller can treat all four processor readers alike: joining this
            // result to the others adds zero rows, and Count reads 0.
            try
            {
                // There are no client entries, so callers always get an empty list, never null.
                return new List<Processor>();
            }
            catch
            {
                // This is a new list, like the one on the try path, so no two calls hand out the
                // same instance.
                return new List<Processor>();
            }
        }

        #endregion

        #region "Read_Processor_General"

        /// <summary>
        ///  Processor General
        /// </summary>
        /// <returns></returns>
        public static List<Processor> ReadProcessor_General()
        {
            // If building the list fails, callers get an empty list rather than an exception.
            try
            {
                // "GEN" is the group row, and the answer choices ("N.A.", "Yes", "No") hang under
                // it by the shared code prefix "501101".
                List<Processor> L_P = new List<Processor>
                {
                    new Processor("501101","GEN", "GEN",256,"GEN","-","-","-"),
                    new Processor("501101103","N.A.", "N.A.",257,"N.A","-","-","-"),
                    new Processor("501101104","Yes", "Yes",464,"Y","-","-","-"),
                    new Processor("501101105","No", "No",465,"N","-","-","-"),
                };
                // L_P holds 4 rows, and the member suffixes start at 103. The fourth values are
                // 256 and 257 for the first two rows but 464 and 465 for "Yes" and "No". Those
                // values don't follow list position, so a lookup by the fourth value has to match
                // the exact number and can't use the index.
                return L_P;
            }
            catch
            {
                // Nothing partial is returned on failure: a caller gets all four choices or none
                // of them.
                return new List<Processor>();
            }
        }

        #endregion

        #endregion

        #region "Proc_Location"

        /// <summary>
        /// Proc_Location
        /// </summary>
        /// <returns></returns>
        public static List<CQBClasses.Location> ReadProcLoc()
        {
            // If building the list fails, callers get an empty list rather than an exception.
            try
            {
                // The fourth value is the chainage label turned into a number: the part after "+"
                // plus (kilometre - 200) * 1000. For example, "210+100" gives 10 * 1000 + 100 =
                // 10100, and "205+900" gives 5900. A new row should follow the same rule so its
                // label and number agree.
                List<CQBClasses.Location> L_L = new List<CQBClasses.Location>
                {
                    new CQBClasses.Location("101","121101101","210+100",10100,200,"-"),
                    new CQBClasses.Location("101","121101102","212+300",12300,500,"-"),
                    new CQBClasses.Location("101","121101106","211+700",11700,900,"HMP120-TPH"),
                    new CQBClasses.Location("101","121101107","205+900",5900,1300,"Quarry"),
                    new CQBClasses.Location("101","121101108","211+100",11100,500,"WMM Plant - 150TPH"),
                    new CQBClasses.Location("101","151101101","210+100",10100,500,""),
                    new CQBClasses.Location("101","151101102","210+100",10100,250,""),
                    new CQBClasses.Location("101","151101103","210+100",10100,200,""),
                    new CQBClasses.Location("101","151101104","210+100",10100,250,""),
                };
                // L_L holds 9 rows, and all of them have "101" as the first value. The five
                // "121101" codes each carry a different chainage: 10100, 12300, 11700, 5900 and
                // 11100. The four "151101" codes all share "210+100" (10100) and differ only in
                // the fifth value. The last value is empty on the "151101" rows and is "-" or a
                // text label on the others.
                return L_L;
            }
            catch
            {
                // An empty result is the only sign of failure. The caught exception is discarded,
                // so nothing about its type or message reaches the caller.
                return new List<CQBClasses.Location>();
            }
        }

        #endregion

        #region "Read_BreakCH"

        /// <summary>
        /// Read_Break_CH
        /// </summary>
        /// <returns></returns>
        public static List<CQBClasses.BreakCH> ReadBreakCH()
        {
            // If building the list fails, callers get an empty list rather than an exception.
            try
            {
                // Each group row has a three-digit code, chainage 0, an empty label and the
                // "SOLID"/"LW_0" styling. Each break under it has a nine-digit code starting with
                // the group code and its own chainage, converted as in ReadProcLoc: "207+564"
                // gives 7000 + 564 = 7564. The breaks share one colour value and the "LW_5" style.
                List<CQBClasses.BreakCH> L_B = new List<CQBClasses.BreakCH>
                {
                    new CQBClasses.BreakCH("101","VUP","202",0,"",6,"SOLID","LW_0",true),
                    new CQBClasses.BreakCH("101","VUP-207+564","202101101",7564,"207+564",-65536,"","LW_5",true),
                    new CQBClasses.BreakCH("101","VUP-214+225","202101102",14225,"214+225",-65536,"","LW_5",true),
                    new CQBClasses.BreakCH("101","LVUP","203",0,"",6,"SOLID","LW_0",true),
                    new CQBClasses.BreakCH("101","LVUP-202+800","203101101",2800,"202+800",-65536,"","LW_5",true),
                    new CQBClasses.BreakCH("101","LVUP-212+443","203101102",12443,"212+443",-65536,"","LW_5",true),
                };
                // L_B holds 6 rows: group "202" has breaks at 7564 and 14225, and group "203" has
                // breaks at 2800 and 12443, each pair listed in rising chainage. A break's name is
                // its group name, a hyphen, then its label: "LVUP" + "-" + "202+800" gives
                // "LVUP-202+800". The label is also the fifth value, so a new break has to keep
                // its name, label and number in step.
                return L_B;
            }
            catch
            {
                // As in the other readers, the exception is swallowed rather than logged or
                // rethrown, and the caller receives a new empty list.
                return new List<CQBClasses.BreakCH>();
            }
        }

        #endregion

        #region "Read_Subsets"

        /// <summary>
        ///Read_Subsets
        /// </summary>
        /// <returns></returns>
        public static List<CQBClasses.SS> Read_Subsets()
        {
            // Every section is rebuilt on each call, and the combined list is never cached.
            // Read_Subsets_Phase and Read_Subsets_Item catch their own failures, so a failure
            // inside either of them gives an empty section rather than reaching the catch below.
            // The combined list then just lacks those rows and still returns normally.
            try
            {
                // Builds the combined subset list from every section reader. If any section
                // throws, the whole result is replaced by an empty list rather than a partial one.
                List<CQBClasses.SS> L_SS = new List<CQBClasses.SS>();

                // The sections are appended in a fixed order (phases, items, resources,
                // processors, workflows, workflow items, structures, nested subsets), so each
                // section's rows always come before the next section's rows in the combined list.
                L_SS.AddRange(Read_Subsets_Phase());
                // Item rows start right after the 20 phase rows, at index 20, with the group row
                // "102101". If the phase reader falls back to its empty list, they start at index
                // 0 instead.
                L_SS.AddRange(Read_Subsets_Item());
                // Resource rows follow the 195 item rows. When both earlier readers succeed, that
                // puts the first resource row at index 20 + 195 = 215.
                L_SS.AddRange(Read_Subsets_Resource());
                // Processor subsets come after the resources. Their starting index depends on how
                // many rows the resource reader returned, so the start of any section after the
                // items can't be a fixed constant.
                L_SS.AddRange(Read_Subsets_Processor());
                // The workflow rows are appended before the workflow item rows. Code that scans
                // the combined list therefore always meets the Read_Subsets_WF rows before the
                // Read_Subsets_WFItem rows.
                L_SS.AddRange(Read_Subsets_WF());
                L_SS.AddRange(Read_Subsets_WFItem());
                // AddRange throws if a reader returns null. The outer catch then turns that into
                // an empty overall result, and every section already added is lost.
                L_SS.AddRange(Read_Subsets_Structure());
                // Read_Subsets_SubSet is appended last, so its rows always make up the tail of the
                // combined list.
                L_SS.AddRange(Read_Subsets_SubSet());

                // L_SS is a local list, so once it is returned, changes the caller makes to it
                // don't affect later calls.
                return L_SS;
            }
            catch
            {
                // Any exception from a section reader or from AddRange ends up here. The rows
                // already appended are thrown away together with the partly filled list.
                return new List<CQBClasses.SS>();
            }
        }

        #endregion

        #region "Read_Subsets_Phase"

        /// <summary>
        /// Read_Subsets_Phase
        /// </summary>
        /// <returns></returns>
        public static List<CQBClasses.SS> Read_Subsets_Phase()
        {
            // If building the list fails, callers get an empty list rather than an exception.
            try
            {
                // A six-digit code marks a group row, and its third value is the group's position
                // among the groups. A longer code starting with that group's six digits is a
                // member of the group, and its third value orders it inside the group.
                // "101108101102" belongs to "101108".
                List<CQBClasses.SS> L_SS = new List<CQBClasses.SS>
                {
                    new CQBClasses.SS("101101","BP-DPR-Road",0),
                    new CQBClasses.SS("101101102101","BP-DPR-Road",0),
                    new CQBClasses.SS("101102","BP-DPR-STR",1),
                    new CQBClasses.SS("101102102102","BP-DPR-STR",0),
                    new CQBClasses.SS("101103","DPR-Bills-Road",2),
                    new CQBClasses.SS("101103102101","BasePlan-DPR-Road",0),
                    new CQBClasses.SS("101103102109","BasePlan-DPR-Road",1),
                    new CQBClasses.SS("101103102110","BasePlan-DPR-Road",2),
                    new CQBClasses.SS("101105","DPR-Bills-Structure",3),
                    new CQBClasses.SS("101105102102","DPR-Bills-Structure",0),
                    new CQBClasses.SS("101105102119","DPR-Bills-Structure",1),
                    new CQBClasses.SS("101105102120","DPR-Bills-Structure",2),
                    new CQBClasses.SS("101106","Planning",4),
                    new CQBClasses.SS("101106101101","Planning",0),
                    new CQBClasses.SS("101108","Plan_DPR_Road",6),
                    new CQBClasses.SS("101108101102","Plan_DPR_Road",101),
                    new CQBClasses.SS("101108102101","Plan_DPR_Road",102),
                    new CQBClasses.SS("101109","Plan_DPR_ST",7),
                    new CQBClasses.SS("101109101102","Plan_DPR_ST",101),
                    new CQBClasses.SS("101109102102","Plan_DPR_ST",102),
                };
                // L_SS holds 20 rows in seven groups. The group positions run 0, 1, 2, 3, 4, 6, 7,
                // and the members of the last two groups use positions 101 and 102 instead of
                // counting from 0. A member's name can differ from its group's name:
                // "BasePlan-DPR-Road" sits under "DPR-Bills-Road". Lookups should therefore go by
                // the code prefix, not by the name.
                return L_SS;
            }
            catch
            {
                // The caller gets either all 20 phase rows or none. Read_Subsets then simply adds
                // nothing for this section.
                return new List<CQBClasses.SS>();
            }
        }

        #endregion

        #region "Read_Subsets_Item"

        /// <summary>
        /// Read_SubSets_Item
        /// </summary>
        /// <returns></returns>
        public static List<CQBClasses.SS> Read_Subsets_Item()
        {
            // If building the list fails, callers get an empty list rather than an exception.
            try
            {
                // The same group and member code scheme as the phase subsets applies here, with
                // fifteen-digit member codes. Member positions count from 0 within each group, so
                // a new member takes the next free number after the last one in its group.
                List<CQBClasses.SS> L_SS = new List<CQBClasses.SS>
                {
                    new CQBClasses.SS("102101","Earth-Work",0),
                    new CQBClasses.SS("102101111103102","Earth-Work",0),
                    new CQBClasses.SS("102101111103101","Earth-Work",1),
                    new CQBClasses.SS("102101111102101","Earth-Work",2),
                    new CQBClasses.SS("102101111101101","Earth-Work",3),
                    new CQBClasses.SS("102102","Road-Work",1),
                    new CQBClasses.SS("102102111105105","Road-Work",0),
                    new CQBClasses.SS("102102111105103","Road-Work",1),
                    new CQBClasses.SS("102102111103103","Road-Work",2),
                    new CQBClasses.SS("102102111104102","Road-Work",3),
                    new CQBClasses.SS("102102111104101","Road-Work",4),
                    new CQBClasses.SS("102102111103102","Road-Work",5),
                    new CQBClasses.SS("102103","Road All",2),
                    new CQBClasses.SS("102103111105105","Road All",0),
                    new CQBClasses.SS("102103111103103","Road All",1),
                    new CQBClasses.SS("102103111105103","Road All",2),
                    new CQBClasses.SS("102103111104102","Road All",3),
                    new CQBClasses.SS("102103111104101","Road All",4),
                    new CQBClasses.SS("102103111103102","Road All",5),
                    new CQBClasses.SS("102103111103101","Road All",6),
                    new CQBClasses.SS("102103111102101","Road All",7),
                    new CQBClasses.SS("102103111101101","Road All",8),
                    new CQBClasses.SS("102104","Minor Bridge",3),
                    new CQBClasses.SS("102104203101101","Minor Bridge",0),
                    new CQBClasses.SS("102104203101102","Minor Bridge",1),
                    new CQBClasses.SS("102104203101103","Minor Bridge",2),
                    new CQBClasses.SS("102104203101104","Minor Bridge",3),
                    new CQBClasses.SS("102104203101105","Minor Bridge",4),
                    new CQBClasses.SS("102104203101106","Minor Bridge",5),
                    new CQBClasses.SS("102104203101107","Minor Bridge",6),
                    new CQBClasses.SS("102104203101108","Minor Bridge",7),
                    new CQBClasses.SS("102104203101109","Minor Bridge",8),
                    new CQBClasses.SS("102104203101110","Minor Bridge",9),
                    new CQBClasses.SS("102104203101111","Minor Bridge",10),
                    new CQBClasses.SS("102104203101113","Minor Bridge",11),
                    new CQBClasses.SS("102104203101114","Minor Bridge",12),
                    new CQBClasses.SS("102104203101115","Minor Bridge",13),
                    new CQBClasses.SS("102104203101116","Minor Bridge",14),
                    new CQBClasses.SS("102104203101119","Minor Bridge",15),
                    new CQBClasses.SS("102104203101120","Minor Bridge",16),
                    new CQBClasses.SS("102104203101121","Minor Bridge",17),
                    new CQBClasses.SS("102104203101122","Minor Bridge",18),
                    new CQBClasses.SS("102104203101117","Minor Bridge",19),
                    new CQBClasses.SS("102105","Light Vehicular Underpass",4),
                    new CQBClasses.SS("102105202102101","Light Vehicular Underpass",0),
                    new CQBClasses.SS("102105202102102","Light Vehicular Underpass",1),
                    new CQBClasses.SS("102105202102103","Light Vehicular Underpass",2),
                    new CQBClasses.SS("102105202102104","Light Vehicular Underpass",3),
                    new CQBClasses.SS("102105202102105","Light Vehicular Underpass",4),
                    new CQBClasses.SS("102105202102106","Light Vehicular Underpass",5),
                    new CQBClasses.SS("102105202102107","Light Vehicular Underpass",6),
                    new CQBClasses.SS("102105202102108","Light Vehicular Underpass",7),
                    new CQBClasses.SS("102105202102109","Light Vehicular Underpass",8),
                    new CQBClasses.SS("102105202102110","Light Vehicular Underpass",9),
                    new CQBClasses.SS("102105202102111","Light Vehicular Underpass",10),
                    new CQBClasses.SS("102105202102112","Light Vehicular Underpass",11),
                    new CQBClasses.SS("102105202102113","Light Vehicular Underpass",12),
                    new CQBClasses.SS("102105202102114","Light Vehicular Underpass",13),
                    new CQBClasses.SS("102105202102115","Light Vehicular Underpass",14),
                    new CQBClasses.SS("102105202102116","Light Vehicular Underpass",15),
                    new CQBClasses.SS("102106","Vehicular Underpass",5),
                    new CQBClasses.SS("102106202101101","Vehicular Underpass",0),
                    new CQBClasses.SS("102106202101102","Vehicular Underpass",1),
                    new CQBClasses.SS("102106202101103","Vehicular Underpass",2),
                    new CQBClasses.SS("102106202101104","Vehicular Underpass",3),
                    new CQBClasses.SS("102106202101105","Vehicular Underpass",4),
                    new CQBClasses.SS("102106202101106","Vehicular Underpass",5),
                    new CQBClasses.SS("102106202101107","Vehicular Underpass",6),
                    new CQBClasses.SS("102106202101108","Vehicular Underpass",7),
                    new CQBClasses.SS("102106202101109","Vehicular Underpass",8),
                    new CQBClasses.SS("102106202101110","Vehicular Underpass",9),
                    new CQBClasses.SS("102106202101111","Vehicular Underpass",10),
                    new CQBClasses.SS("102106202101112","Vehicular Underpass",11),
                    new CQBClasses.SS("102106202101113","Vehicular Underpass",12),
                    new CQBClasses.SS("102106202101114","Vehicular Underpass",13),
                    new CQBClasses.SS("102106202101115","Vehicular Underpass",14),
                    new CQBClasses.SS("102106202101116","Vehicular Underpass",15),
                    new CQBClasses.SS("102107","Box Culvert",6),
                    new CQBClasses.SS("102107201101101","Box Culvert",0),
                    new CQBClasses.SS("102107201101102","Box Culvert",1),
                    new CQBClasses.SS("102107201101103","Box Culvert",2),
                    new CQBClasses.SS("102107201101104","Box Culvert",3),
                    new CQBClasses.SS("102107201101105","Box Culvert",4),
                    new CQBClasses.SS("102107201101106","Box Culvert",5),
                    new CQBClasses.SS("102107201101107","Box Culvert",6),
                    new CQBClasses.SS("102107201101108","Box Culvert",7),
                    new CQBClasses.SS("102107201101109","Box Culvert",8),
                    new CQBClasses.SS("102107201101110","Box Culvert",9),
                    new CQBClasses.SS("102107201101111","Box Culvert",10),
                    new CQBClasses.SS("102107201101112","Box Culvert",11),
                    new CQBClasses.SS("102108","Structure All",7),
                    new CQBClasses.SS("102108201101101","Structure All",0),
                    new CQBClasses.SS("102108201101102","Structure All",1),
                    new CQBClasses.SS("102108201101103","Structure All",2),
                    new CQBClasses.SS("102108201101104","Structure All",3),
                    new CQBClasses.SS("102108201101105","Structure All",4),
                    new CQBClasses.SS("102108201101106","Structure All",5),
                    new CQBClasses.SS("102108201101107","Structure All",6),
                    new CQBClasses.SS("102108201101108","Structure All",7),
                    new CQBClasses.SS("102108201101109","Structure All",8),
                    new CQBClasses.SS("102108201101110","Structure All",9),
                    new CQBClasses.SS("102108201101111","Structure All",10),
                    new CQBClasses.SS("102108201101112","Structure All",11),
                    new CQBClasses.SS("102108202101101","Structure All",12),
                    new CQBClasses.SS("102108202101102","Structure All",13),
                    new CQBClasses.SS("102108202101103","Structure All",14),
                    new CQBClasses.SS("102108202101104","Structure All",15),
                    new CQBClasses.SS("102108202101105","Structure All",16),
                    new CQBClasses.SS("102108202101106","Structure All",17),
                    new CQBClasses.SS("102108202101107","Structure All",18),
                    new CQBClasses.SS("102108202101108","Structure All",19),
                    new CQBClasses.SS("102108202101109","Structure All",20),
                    new CQBClasses.SS("102108202101110","Structure All",21),
                    new CQBClasses.SS("102108202101111","Structure All",22),
                    new CQBClasses.SS("102108202101112","Structure All",23),
                    new CQBClasses.SS("102108202101113","Structure All",24),
                    new CQBClasses.SS("102108202101114","Structure All",25),
                    new CQBClasses.SS("102108202101115","Structure All",26),
                    new CQBClasses.SS("102108202101116","Structure All",27),
                    new CQBClasses.SS("102108202102101","Structure All",28),
                    new CQBClasses.SS("102108202102102","Structure All",29),
                    new CQBClasses.SS("102108202102103","Structure All",30),
                    new CQBClasses.SS("102108202102104","Structure All",31),
                    new CQBClasses.SS("102108202102105","Structure All",32),
                    new CQBClasses.SS("102108202102106","Structure All",33),
                    new CQBClasses.SS("102108202102107","Structure All",34),
                    new CQBClasses.SS("102108202102108","Structure All",35),
                    new CQBClasses.SS("102108202102109","Structure All",36),
                    new CQBClasses.SS("102108202102110","Structure All",37),
                    new CQBClasses.SS("102108202102111","Structure All",38),
                    new CQBClasses.SS("102108202102112","Structure All",39),
                    new CQBClasses.SS("102108202102113","Structure All",40),
                    new CQBClasses.SS("102108202102114","Structure All",41),
                    new CQBClasses.SS("102108202102115","Structure All",42),
                    new CQBClasses.SS("102108202102116","Structure All",43),
                    new CQBClasses.SS("102108203101101","Structure All",44),
                    new CQBClasses.SS("102108203101102","Structure All",45),
                    new CQBClasses.SS("102108203101103","Structure All",46),
                    new CQBClasses.SS("102108203101104","Structure All",47),
                    new CQBClasses.SS("102108203101105","Structure All",48),
                    new CQBClasses.SS("102108203101106","Structure All",49),
                    new CQBClasses.SS("102108203101107","Structure All",50),
                    new CQBClasses.SS("102108203101108","Structure All",51),
                    new CQBClasses.SS("102108203101109","Structure All",52),
                    new CQBClasses.SS("102108203101110","Structure All",53),
                    new CQBClasses.SS("102108203101111","Structure All",54),
                    new CQBClasses.SS("102108203101113","Structure All",55),
                    new CQBClasses.SS("102108203101114","Structure All",56),
                    new CQBClasses.SS("102108203101115","Structure All",57),
                    new CQBClasses.SS("102108203101116","Structure All",58),
                    new CQBClasses.SS("102108203101119","Structure All",59),
                    new CQBClasses.SS("102108203101120","Structure All",60),
                    new CQBClasses.SS("102108203101121","Structure All",61),
                    new CQBClasses.SS("102108203101122","Structure All",62),
                    new CQBClasses.SS("102108203101117","Structure All",63),
                    new CQBClasses.SS("102109","IDC Misc",8),
                    new CQBClasses.SS("102109901101101","IDC Misc",0),
                    new CQBClasses.SS("102109901101102","IDC Misc",1),
                    new CQBClasses.SS("102109901101103","IDC Misc",2),
                    new CQBClasses.SS("102109901101104","IDC Misc",3),
                    new CQBClasses.SS("102109901101105","IDC Misc",4),
                    new CQBClasses.SS("102109902102101","IDC Misc",5),
                    new CQBClasses.SS("102109902102102","IDC Misc",6),
                    new CQBClasses.SS("102109903101101","IDC Misc",7),
                    new CQBClasses.SS("102109903101102","IDC Misc",8),
                    new CQBClasses.SS("102109903101103","IDC Misc",9),
                    new CQBClasses.SS("102109903101104","IDC Misc",10),
                    new CQBClasses.SS("102110","EarthWork-Culverts",9),
                    new CQBClasses.SS("102110111103101","EarthWork-Culverts",0),
                    new CQBClasses.SS("102110111103102","EarthWork-Culverts",1),
                    new CQBClasses.SS("102110201101101","EarthWork-Culverts",2),
                    new CQBClasses.SS("102110201101102","EarthWork-Culverts",3),
                    new CQBClasses.SS("102110201101103","EarthWork-Culverts",4),
                    new CQBClasses.SS("102110201101104","EarthWork-Culverts",5),
                    new CQBClasses.SS("102111","Str-RCC-PCC",10),
                    new CQBClasses.SS("102111201101103","Str-RCC",0),
                    new CQBClasses.SS("102111201101104","Str-RCC",1),
                    new CQBClasses.SS("102111202101102","Str-RCC",2),
                    new CQBClasses.SS("102111202101103","Str-RCC",3),
                    new CQBClasses.SS("102111202101104","Str-RCC",4),
                    new CQBClasses.SS("102111202102102","Str-RCC",5),
                    new CQBClasses.SS("102111202102103","Str-RCC",6),
                    new CQBClasses.SS("102111202102104","Str-RCC",7),
                    new CQBClasses.SS("102111202102105","Str-RCC",8),
                    new CQBClasses.SS("102111203101102","Str-RCC",9),
                    new CQBClasses.SS("102111203101103","Str-RCC",10),
                    new CQBClasses.SS("102111203101104","Str-RCC",11),
                    new CQBClasses.SS("102111203101105","Str-RCC",12),
                    new CQBClasses.SS("102111203101106","Str-RCC",13),
                    new CQBClasses.SS("102111203101107","Str-RCC",14),
                    new CQBClasses.SS("102112","IDC Camp",11),
                    new CQBClasses.SS("102112904101101","IDC Camp",0),
                    new CQBClasses.SS("102112904102101","IDC Camp",1),
                    new CQBClasses.SS("102112904104101","IDC Camp",2),
                    new CQBClasses.SS("102112904104102","IDC Camp",3),
                };
                // L_SS holds 195 rows in twelve groups, with group positions 0 to 11 in list
                // order. Inside a group the member codes are not in ascending order: under
                // "102101", position 0 is "102101111103102" and position 3 is "102101111101101".
                // The third value, not the code, sets the order. "102103" holds the union of the
                // members of "102101" and "102102" (4 + 6 - 1 shared = 9). The 64 members of
                // "102108" repeat the last nine digits of the members of "102107", "102106",
                // "102105" and "102104" (12 + 16 + 16 + 20). An item added to one of those groups
                // has to be added to the combined group as well.
                return L_SS;
            }
            catch
            {
                // On failure none of the 195 rows are returned. Read_Subsets then places the
                // resource rows directly after the phase rows, at index 20.
                return new List<CQBClasses.SS>();
            }
        }

        #endregion
    }
}
