/*
 * Supplies fixed seed data for a demo project from literal constructor calls: parties
 * (sub-contractors, vendors, general entries and an empty client list), location rows, break rows
 * and subset rows. The four Processor readers return their lists to the caller. ReadProcLoc,
 * ReadBreakCH and Read_Subsets instead hand their rows to Locations, BreakCHs and SSs, together
 * with the supplied SqlConnection. Read_Subsets gathers rows from several sub-readers in a set
 * order and calls SSs.CheckID3 only once all of them have been added. Every method wraps its work
 * in a catch-all, so a failure yields an empty list or silently skips the write.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.Common;
using MiviTro.Professional.vdCollections;
using MiviTro.Render;
using MiviTro.Geometry;



namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        /// <summary>
        /// Returns the sub-contractor parties as two groups, each a header row followed by its
        /// members. The list is rebuilt from literals on every call, so each caller gets its own
        /// new list.
        /// </summary>
        public static List<DrareRel.Processor> ReadProcessor_SubContractor(SqlConnection DBConn)
        {
            try
            {
                // A member's first argument is its group's ID with three digits appended, and its
                // code extends the group code; e.g. header "301101"/"SC-1" owns
                // "301101101"/"SC-1.01". The fourth argument rises by one per row from 196 to 230
                // with no gaps. The IDs and codes do have a gap: "SC-2.10"/"301102110" is absent,
                // while the fourth argument goes straight from 226 to 227.
                List<DrareRel.Processor> subContractors = new List<DrareRel.Processor>
                {
                    //SubContractor
                    new DrareRel.Processor("301101", "Road SubContractor", "Road SubContractor", 196, "SC-1", "-", "-", "-"),
                    new DrareRel.Processor("301101101", "Sangam Construction", "Sangam Construction", 197, "SC-1.01", "-", "-", "-"),
                    new DrareRel.Processor("301101102", "Gayatri Enterprises", "Gayatri Enterprises", 198, "SC-1.02", "-", "-", "-"),
                    new DrareRel.Processor("301101103", "Kamal Enterprise", "Kamal Enterprise", 199, "SC-1.03", "-", "-", "-"),
                    new DrareRel.Processor("301101104", "Transol Venture LLP", "Transol Venture LLP", 200, "SC-1.04", "-", "-", "-"),
                    new DrareRel.Processor("301101105", "Sunil Pawar", "Sunil Pawar", 201, "SC-1.05", "-", "-", "-"),
                    new DrareRel.Processor("301101106", "Prachi Enterprises", "Prachi Enterprises", 202, "SC-1.06", "-", "-", "-"),
                    new DrareRel.Processor("301101107", "Indus Engineers", "Indus Engineers", 203, "SC-1.07", "-", "-", "-"),
                    new DrareRel.Processor("301101108", "Jagruti Enterprises", "Jagruti Enterprises", 204, "SC-1.08", "-", "-", "-"),
                    new DrareRel.Processor("301101109", "Globle Enterprise", "Globle Enterprise", 205, "SC-1.09", "-", "-", "-"),
                    new DrareRel.Processor("301101110", "Harsh Enterprises", "Harsh Enterprises", 206, "SC-1.10", "-", "-", "-"),
                    new DrareRel.Processor("301101111", "Ashapura Engineering", "Ashapura Engineering", 207, "SC-1.11", "-", "-", "-"),
                    new DrareRel.Processor("301101112", "Adinath Industries", "Adinath Industries", 208, "SC-1.12", "-", "-", "-"),
                    new DrareRel.Processor("301101113", "Balaji Enterprises", "Balaji Enterprises", 209, "SC-1.13", "-", "-", "-"),
                    new DrareRel.Processor("301101114", "Ashtech India Pvt Ltd", "Ashtech India Pvt Ltd", 210, "SC-1.14", "-", "-", "-"),
                    new DrareRel.Processor("301101115", "Darshana Enterprise", "Darshana Enterprise", 211, "SC-1.15", "-", "-", "-"),
                    new DrareRel.Processor("301101116", "D.S.M Enterprises", "D.S.M Enterprises", 212, "SC-1.16", "-", "-", "-"),
                    new DrareRel.Processor("301101117", "Excel Engineers", "Excel Engineers", 213, "SC-1.17", "-", "-", "-"),
                    new DrareRel.Processor("301101118", "Kadam Enterprises", "Kadam Enterprises", 214, "SC-1.18", "-", "-", "-"),
                    new DrareRel.Processor("301101119", "Mohan K Kadam", "Mohan K Kadam", 215, "SC-1.19", "-", "-", "-"),
                    new DrareRel.Processor("301101120", "Ketan Enterprises", "Ketan Enterprises", 216, "SC-1.20", "-", "-", "-"),
                    new DrareRel.Processor("301102", "Structure SubContractor", "Structure SubContractor", 217, "SC-2", "-", "-", "-"),
                    new DrareRel.Processor("301102101", "Vijay Gaikwad", "Vijay Gaikwad", 218, "SC-2.01", "-", "-", "-"),
                    new DrareRel.Processor("301102102", "Vertex Infracore Solutions", "Vertex Infracore Solutions", 219, "SC-2.02", "-", "-", "-"),
                    new DrareRel.Processor("301102103", "ES Infraserve Pvt. Ltd", "ES Infraserve Pvt. Ltd", 220, "SC-2.03", "-", "-", "-"),
                    new DrareRel.Processor("301102104", "A.K. Mehra & Co.", "A.K. Mehra & Co.", 221, "SC-2.04", "-", "-", "-"),
                    new DrareRel.Processor("301102105", "Navkar Enterprise", "Navkar Enterprise", 222, "SC-2.05", "-", "-", "-"),
                    new DrareRel.Processor("301102106", "Indian Infratech", "Indian Infratech", 223, "SC-2.06", "-", "-", "-"),
                    new DrareRel.Processor("301102107", "Varad Enterprise", "Varad Enterprise", 224, "SC-2.07", "-", "-", "-"),
                    new DrareRel.Processor("301102108", "Harish Bansal", "Harish Bansal", 225, "SC-2.08", "-", "-", "-"),
                    new DrareRel.Processor("301102109", "N.R. Construction", "N.R. Construction", 226, "SC-2.09", "-", "-", "-"),
                    new DrareRel.Processor("301102111", "Omkar Multi Services", "Omkar Multi Services", 227, "SC-2.11", "-", "-", "-"),
                    new DrareRel.Processor("301102112", "VD Engineering", "VD Engineering", 228, "SC-2.12", "-", "-", "-"),
                    new DrareRel.Processor("301102113", "S.Naik", "S.Naik", 229, "SC-2.13", "-", "-", "-"),
                    new DrareRel.Processor("301102114", "Deepak More", "Deepak More", 230, "SC-2.14", "-", "-", "-")
                };

                // Reached only when every constructor call above succeeded. The list then holds 35
                // rows: 21 in the first group and 14 in the second, headers included.
                return subContractors;
            }
            catch
            {
                // If anything in the try throws, the caller receives an empty list rather than an
                // exception, so callers cannot tell a failure from having no parties.
                return new List<DrareRel.Processor>();
            }
        }

        /// <summary>
        /// Returns vendor parties grouped like the sub-contractors: a header row with a six-digit
        /// ID, followed by members whose IDs append three digits to it.
        /// </summary>
        public static List<DrareRel.Processor> ReadProcessor_Vendors(SqlConnection DBConn)
        {
            try
            {
                // Unlike the sub-contractor list, the fourth argument and the codes have gaps
                // here: 235 is followed by 238, and "VN-1" by "VN-3". Member numbers within a
                // group are not always consecutive either ("VN-3.02", "VN-3.04", "VN-3.06"). The
                // "321130" group uses plain codes "1" and "11" rather than the VN- form.
                List<DrareRel.Processor> vendors = new List<DrareRel.Processor>
                {
                    //Vendor
                    new DrareRel.Processor("321125", "Fuel Suppliers", "Fuel Suppliers", 232, "VN-1", "-", "-", "-"),
                    new DrareRel.Processor("321125101", "Bharat Service Center", "Bharat Service Center", 233, "VN-1.01", "-", "-", "-"),
                    new DrareRel.Processor("321125102", "Chakan Petrol Pump", "Chakan Petrol Pump", 234, "VN-1.02", "-", "-", "-"),
                    new DrareRel.Processor("321125103", "Namjoshi Petroleum", "Namjoshi Petroleum", 235, "VN-1.03", "-", "-", "-"),
                    new DrareRel.Processor("321127", "Cement Suppliers", "Cement Suppliers", 238, "VN-3", "-", "-", "-"),
                    new DrareRel.Processor("321127102", "Orient Cement", "Orient Cement", 239, "VN-3.02", "-", "-", "-"),
                    new DrareRel.Processor("321127104", "Dalmia Cement", "Dalmia Cement", 240, "VN-3.04", "-", "-", "-"),
                    new DrareRel.Processor("321127106", "UltraTech Cement", "UltraTech Cement", 242, "VN-3.06", "-", "-", "-"),
                    new DrareRel.Processor("321129", "Steel Suppliers", "Steel Suppliers", 246, "VN-5", "-", "-", "-"),
                    new DrareRel.Processor("321129101", "Jain Trade Links", "Jain Trade Links", 247, "VN-5.01", "-", "-", "-"),
                    new DrareRel.Processor("321129102", "Labdhi Enterprise", "Labdhi Enterprise", 248, "VN-5.02", "-", "-", "-"),
                    new DrareRel.Processor("321129103", "Badiyani Steel", "Badiyani Steel", 249, "VN-5.03", "-", "-", "-"),
                    new DrareRel.Processor("321129104", "IRON Steel Merchants", "IRON Steel Merchants", 250, "VN-5.04", "-", "-", "-"),
                    new DrareRel.Processor("321129105", "Champion Dealers", "Champion Dealers", 251, "VN-5.05", "-", "-", "-"),
                    new DrareRel.Processor("321130", "Murrum Supplier", "Murrum Supplier", 276, "1", "-", "-", "-"),
                    new DrareRel.Processor("321130101", "Tirupati traders", "Murrum Supplier", 277, "11", "-", "-", "-"),
                    new DrareRel.Processor("321131", "FlyAsh Suppliers", "FlyAsh Suppliers", 462, "VN-6", "-", "-", "-"),
                    new DrareRel.Processor("321131101", "JVC India", "JVC India", 463, "VN-6.1", "-", "-", "-")
                };

                // Holds 18 rows across five groups; the header and member rows are returned in the
                // order written above.
                return vendors;
            }
            catch
            {
                // Same failure rule as the other readers: any exception gives an empty list, never
                // a partial one.
                return new List<DrareRel.Processor>();
            }
        }

        /// <summary>
        /// Returns no client parties, because the list is created empty and returned as is, so
        /// callers iterate nothing.
        /// </summary>
        public static List<DrareRel.Processor> ReadProcessor_Client(SqlConnection DBConn)
        {
            try
            {
                // The list starts and stays empty. Client rows would take the same eight-argument
                // Processor form used by the other readers.
                List<DrareRel.Processor> clients = new List<DrareRel.Processor>();

                return clients;
            }
            catch
            {
                return new List<DrareRel.Processor>();
            }
        }

        /// <summary>
        /// Returns the general-purpose entries: one "GEN" header row and three member rows whose
        /// IDs extend "501101".
        /// </summary>
        public static List<DrareRel.Processor> ReadProcessor_General(SqlConnection DBConn)
        {
            try
            {
                // The members' fourth values (257, 464, 465) are not consecutive, and their ID
                // suffixes start at 103 rather than 101, so neither value can be derived from row
                // position.
                List<DrareRel.Processor> generals = new List<DrareRel.Processor>
                {
                    //General
                    new DrareRel.Processor("501101", "GEN", "GEN", 256, "GEN", "-", "-", "-"),
                    new DrareRel.Processor("501101103", "N.A.", "N.A.", 257, "N.A", "-", "-", "-"),
                    new DrareRel.Processor("501101104", "Yes", "Yes", 464, "Y", "-", "-", "-"),
                    new DrareRel.Processor("501101105", "No", "No", 465, "N", "-", "-", "-")
                };

                // Four rows are returned, header first.
                return generals;
            }
            catch
            {
                // An exception while building the list yields an empty list instead.
                return new List<DrareRel.Processor>();
            }
        }

        /// <summary>
        /// Writes a fixed set of location rows through Locations.AddRange on the given connection;
        /// nothing is returned to the caller.
        /// </summary>
        public static void ReadProcLoc(SqlConnection DBConn)
        {
            // Any exception, including one raised by AddRange, is swallowed here, so the caller
            // gets no sign that rows were not written.
            try
            {
                // Each row's arguments are, in order: "101"; a nine-digit ID; a text label in the
                // form NNN+NNN; a double; an integer; and a trailing text.
                List<DrareRel.Location> locations = new List<DrareRel.Location>();

                // The double tracks the label. "210+100" pairs with 10100.0, "212+300" with
                // 12300.0 and "205+900" with 5900.0. In each case it is (the part before the plus
                // minus 200) times 1000, plus the part after the plus. Keep the two in step when
                // editing.
                locations.Add(new DrareRel.Location("101", "121101101", "210+100", 10100.0, 200, "-"));
                locations.Add(new DrareRel.Location("101", "121101102", "212+300", 12300.0, 500, "-"));
                locations.Add(new DrareRel.Location("101", "121101106", "211+700", 11700.0, 900, "HMP120-TPH"));
                locations.Add(new DrareRel.Location("101", "121101107", "205+900", 5900.0, 1300, "Quarry"));
                locations.Add(new DrareRel.Location("101", "121101108", "211+100", 11100.0, 500, "WMM Plant - 150TPH"));
                // The last four rows share one label and double and differ only in ID and integer.
                // Their trailing text is empty rather than "-" or a description.
                locations.Add(new DrareRel.Location("101", "151101101", "210+100", 10100.0, 500, ""));
                locations.Add(new DrareRel.Location("101", "151101102", "210+100", 10100.0, 250, ""));
                locations.Add(new DrareRel.Location("101", "151101103", "210+100", 10100.0, 200, ""));
                locations.Add(new DrareRel.Location("101", "151101104", "210+100", 10100.0, 250, ""));
                // All nine rows go in a single AddRange call after the list is complete, so if a
                // constructor above throws, nothing is passed to Locations.
                Locations.AddRange(DBConn, locations);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes fixed break rows: two header rows ("VUP" with ID "202", "LVUP" with ID "203"),
        /// each followed by two member rows.
        /// </summary>
        public static void ReadBreakCH(SqlConnection DBConn)
        {
            // A failure in building the rows or in BreakCHs.AddRange ends the method quietly, with
            // no rows handed over.
            try
            {
                // The rows are listed header first, then that header's members, so each member
                // follows the header whose ID it extends.
                List<DrareRel.BreakCH> bCHs = new List<DrareRel.BreakCH>();
                // Header rows carry 0.0, an empty label, the integer 6, "SOLID" and "LW_0". Member
                // rows instead carry a position, its label, -65536, an empty text and "LW_5".
                bCHs.Add(new DrareRel.BreakCH("101", "VUP", "202", 0.0, "", 6, "SOLID", "LW_0", true));
                // A member's name joins the header name and the label with a hyphen, as in
                // "VUP-207+564". The double follows the same label rule as ReadProcLoc: 207+564
                // gives (207-200)*1000+564 = 7564.0. The ID extends the header's, "202" becoming
                // "202101101".
                bCHs.Add(new DrareRel.BreakCH("101", "VUP-207+564", "202101101", 7564.0, "207+564", -65536, "", "LW_5", true));
                bCHs.Add(new DrareRel.BreakCH("101", "VUP-214+225", "202101102", 14225.0, "214+225", -65536, "", "LW_5", true));
                bCHs.Add(new DrareRel.BreakCH("101", "LVUP", "203", 0.0, "", 6, "SOLID", "LW_0", true));
                // Same pattern for the second header: 202+800 gives (202-200)*1000+800 = 2800.0,
                // and the ID extends "203".
                bCHs.Add(new DrareRel.BreakCH("101", "LVUP-202+800", "203101101", 2800.0, "202+800", -65536, "", "LW_5", true));
                bCHs.Add(new DrareRel.BreakCH("101", "LVUP-212+443", "203101102", 12443.0, "212+443", -65536, "", "LW_5", true));
                // The connection, all six rows and the trailing true are passed together in one
                // call.
                BreakCHs.AddRange(DBConn, bCHs, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects subset rows from eight reader methods into one list, stores them through
        /// SSs.AddRange, then runs SSs.CheckID3 on the same connection.
        /// </summary>
        public static void Read_Subsets(SqlConnection DBConn)
        {
            // An exception from any reader call or from either SSs call ends the method quietly.
            // If AddRange throws, CheckID3 is skipped.
            try
            {
                // A single list accumulates every reader's rows, so the store receives them in one
                // AddRange call.
                List<DrareRel.SS> subsets = new List<DrareRel.SS>();
                // The order of these calls fixes the order of rows handed to AddRange: phase rows
                // first, then item rows, then the remaining readers in the order written.
                subsets.AddRange(Read_Subsets_Phase());
                subsets.AddRange(Read_Subsets_Item());
                subsets.AddRange(Read_Subsets_Resource());
                subsets.AddRange(Read_Subsets_Processor());
                subsets.AddRange(Read_Subsets_WF());
                subsets.AddRange(Read_Subsets_WFItem());
                subsets.AddRange(Read_Subsets_Structure());
                subsets.AddRange(Read_Subsets_SubSet());
                // All eight readers finish before any write, so an exception escaping one of them
                // stops the whole batch. The phase and item readers catch their own errors and
                // contribute an empty list instead.
                SSs.AddRange(DBConn, subsets);
                // CheckID3 runs only after AddRange has returned without throwing, so it is
                // reached with every subset row from this call already passed in.
                SSs.CheckID3(DBConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns phase subsets. Each group row has a six-digit ID starting "101" and its position
        /// among the groups as the third argument. Member rows extend the group ID by six digits
        /// and follow their group directly.
        /// </summary>
        public static List<DrareRel.SS> Read_Subsets_Phase()
        {
            // An exception while building the list returns an empty list, so Read_Subsets still
            // stores the other readers' rows.
            try
            {
                // Group positions run 0 to 4 and then 6 and 7; position 5 does not appear. Members
                // of the first five groups number from 0 within their group. The two groups after
                // the check-and-test comment number their members 101 and 102 instead.
                return new List<DrareRel.SS>
                {
                    //Phase
                    new DrareRel.SS("101101", "BP-DPR-Road", 0),
                    new DrareRel.SS("101101102101", "BP-DPR-Road", 0),
                    new DrareRel.SS("101102", "BP-DPR-STR", 1),
                    new DrareRel.SS("101102102102", "BP-DPR-STR", 0),
                    new DrareRel.SS("101103", "DPR-Bills-Road", 2),
                    new DrareRel.SS("101103102101", "BasePlan-DPR-Road", 0),
                    new DrareRel.SS("101103102109", "BasePlan-DPR-Road", 1),
                    new DrareRel.SS("101103102110", "BasePlan-DPR-Road", 2),
                    new DrareRel.SS("101105", "DPR-Bills-Structure", 3),
                    new DrareRel.SS("101105102102", "DPR-Bills-Structure", 0),
                    new DrareRel.SS("101105102119", "DPR-Bills-Structure", 1),
                    new DrareRel.SS("101105102120", "DPR-Bills-Structure", 2),
                    new DrareRel.SS("101106", "Planning", 4),
                    new DrareRel.SS("101106101101", "Planning", 0),
                    //Check and Test Subsets
                    new DrareRel.SS("101108", "Plan_DPR_Road", 6),
                    new DrareRel.SS("101108101102", "Plan_DPR_Road", 101),
                    new DrareRel.SS("101108102101", "Plan_DPR_Road", 102),
                    new DrareRel.SS("101109", "Plan_DPR_ST", 7),
                    new DrareRel.SS("101109101102", "Plan_DPR_ST", 101),
                    new DrareRel.SS("101109102102", "Plan_DPR_ST", 102)
                };
            }
            catch
            {
                // Empty result on failure; Read_Subsets adds it without complaint.
                return new List<DrareRel.SS>();
            }
        }

        /// <summary>
        /// Returns item subsets built the same way: group rows with six-digit IDs starting "102"
        /// and positions 0 to 11, and members whose IDs append nine digits to the group ID.
        /// </summary>
        public static List<DrareRel.SS> Read_Subsets_Item()
        {
            // As with the phase reader, any exception yields an empty list, so item rows are
            // dropped while the others are still stored.
            try
            {
                // Member positions count from 0 in list order, not ID order. In "Minor Bridge", ID
                // "102104203101117" sits last with position 19, although its suffix is lower than
                // the "...119" to "...122" rows before it. "Road All" holds the nine distinct
                // suffixes of Earth-Work and Road-Work, since their shared suffix 111103102
                // appears once. "Structure All" repeats the suffixes of the Box Culvert, Vehicular
                // Underpass, Light Vehicular Underpass and Minor Bridge members, in that order:
                // 12+16+16+20 = 64 rows with positions 0 to 63.
                return new List<DrareRel.SS>
                {
                    //Item
                    new DrareRel.SS("102101", "Earth-Work", 0),
                    new DrareRel.SS("102101111103102", "Earth-Work", 0),
                    new DrareRel.SS("102101111103101", "Earth-Work", 1),
                    new DrareRel.SS("102101111102101", "Earth-Work", 2),
                    new DrareRel.SS("102101111101101", "Earth-Work", 3),
                    new DrareRel.SS("102102", "Road-Work", 1),
                    new DrareRel.SS("102102111105105", "Road-Work", 0),
                    new DrareRel.SS("102102111105103", "Road-Work", 1),
                    new DrareRel.SS("102102111103103", "Road-Work", 2),
                    new DrareRel.SS("102102111104102", "Road-Work", 3),
                    new DrareRel.SS("102102111104101", "Road-Work", 4),
                    new DrareRel.SS("102102111103102", "Road-Work", 5),
                    new DrareRel.SS("102103", "Road All", 2),
                    new DrareRel.SS("102103111105105", "Road All", 0),
                    new DrareRel.SS("102103111103103", "Road All", 1),
                    new DrareRel.SS("102103111105103", "Road All", 2),
                    new DrareRel.SS("102103111104102", "Road All", 3),
                    new DrareRel.SS("102103111104101", "Road All", 4),
                    new DrareRel.SS("102103111103102", "Road All", 5),
                    new DrareRel.SS("102103111103101", "Road All", 6),
                    new DrareRel.SS("102103111102101", "Road All", 7),
                    new DrareRel.SS("102103111101101", "Road All", 8),
                    new DrareRel.SS("102104", "Minor Bridge", 3),
                    new DrareRel.SS("102104203101101", "Minor Bridge", 0),
                    new DrareRel.SS("102104203101102", "Minor Bridge", 1),
                    new DrareRel.SS("102104203101103", "Minor Bridge", 2),
                    new DrareRel.SS("102104203101104", "Minor Bridge", 3),
                    new DrareRel.SS("102104203101105", "Minor Bridge", 4),
                    new DrareRel.SS("102104203101106", "Minor Bridge", 5),
                    new DrareRel.SS("102104203101107", "Minor Bridge", 6),
                    new DrareRel.SS("102104203101108", "Minor Bridge", 7),
                    new DrareRel.SS("102104203101109", "Minor Bridge", 8),
                    new DrareRel.SS("102104203101110", "Minor Bridge", 9),
                    new DrareRel.SS("102104203101111", "Minor Bridge", 10),
                    new DrareRel.SS("102104203101113", "Minor Bridge", 11),
                    new DrareRel.SS("102104203101114", "Minor Bridge", 12),
                    new DrareRel.SS("102104203101115", "Minor Bridge", 13),
                    new DrareRel.SS("102104203101116", "Minor Bridge", 14),
                    new DrareRel.SS("102104203101119", "Minor Bridge", 15),
                    new DrareRel.SS("102104203101120", "Minor Bridge", 16),
                    new DrareRel.SS("102104203101121", "Minor Bridge", 17),
                    new DrareRel.SS("102104203101122", "Minor Bridge", 18),
                    new DrareRel.SS("102104203101117", "Minor Bridge", 19),
                    new DrareRel.SS("102105", "Light Vehicular Underpass", 4),
                    new DrareRel.SS("102105202102101", "Light Vehicular Underpass", 0),
                    new DrareRel.SS("102105202102102", "Light Vehicular Underpass", 1),
                    new DrareRel.SS("102105202102103", "Light Vehicular Underpass", 2),
                    new DrareRel.SS("102105202102104", "Light Vehicular Underpass", 3),
                    new DrareRel.SS("102105202102105", "Light Vehicular Underpass", 4),
                    new DrareRel.SS("102105202102106", "Light Vehicular Underpass", 5),
                    new DrareRel.SS("102105202102107", "Light Vehicular Underpass", 6),
                    new DrareRel.SS("102105202102108", "Light Vehicular Underpass", 7),
                    new DrareRel.SS("102105202102109", "Light Vehicular Underpass", 8),
                    new DrareRel.SS("102105202102110", "Light Vehicular Underpass", 9),
                    new DrareRel.SS("102105202102111", "Light Vehicular Underpass", 10),
                    new DrareRel.SS("102105202102112", "Light Vehicular Underpass", 11),
                    new DrareRel.SS("102105202102113", "Light Vehicular Underpass", 12),
                    new DrareRel.SS("102105202102114", "Light Vehicular Underpass", 13),
                    new DrareRel.SS("102105202102115", "Light Vehicular Underpass", 14),
                    new DrareRel.SS("102105202102116", "Light Vehicular Underpass", 15),
                    new DrareRel.SS("102106", "Vehicular Underpass", 5),
                    new DrareRel.SS("102106202101101", "Vehicular Underpass", 0),
                    new DrareRel.SS("102106202101102", "Vehicular Underpass", 1),
                    new DrareRel.SS("102106202101103", "Vehicular Underpass", 2),
                    new DrareRel.SS("102106202101104", "Vehicular Underpass", 3),
                    new DrareRel.SS("102106202101105", "Vehicular Underpass", 4),
                    new DrareRel.SS("102106202101106", "Vehicular Underpass", 5),
                    new DrareRel.SS("102106202101107", "Vehicular Underpass", 6),
                    new DrareRel.SS("102106202101108", "Vehicular Underpass", 7),
                    new DrareRel.SS("102106202101109", "Vehicular Underpass", 8),
                    new DrareRel.SS("102106202101110", "Vehicular Underpass", 9),
                    new DrareRel.SS("102106202101111", "Vehicular Underpass", 10),
                    new DrareRel.SS("102106202101112", "Vehicular Underpass", 11),
                    new DrareRel.SS("102106202101113", "Vehicular Underpass", 12),
                    new DrareRel.SS("102106202101114", "Vehicular Underpass", 13),
                    new DrareRel.SS("102106202101115", "Vehicular Underpass", 14),
                    new DrareRel.SS("102106202101116", "Vehicular Underpass", 15),
                    new DrareRel.SS("102107", "Box Culvert", 6),
                    new DrareRel.SS("102107201101101", "Box Culvert", 0),
                    new DrareRel.SS("102107201101102", "Box Culvert", 1),
                    new DrareRel.SS("102107201101103", "Box Culvert", 2),
                    new DrareRel.SS("102107201101104", "Box Culvert", 3),
                    new DrareRel.SS("102107201101105", "Box Culvert", 4),
                    new DrareRel.SS("102107201101106", "Box Culvert", 5),
                    new DrareRel.SS("102107201101107", "Box Culvert", 6),
                    new DrareRel.SS("102107201101108", "Box Culvert", 7),
                    new DrareRel.SS("102107201101109", "Box Culvert", 8),
                    new DrareRel.SS("102107201101110", "Box Culvert", 9),
                    new DrareRel.SS("102107201101111", "Box Culvert", 10),
                    new DrareRel.SS("102107201101112", "Box Culvert", 11),
                    new DrareRel.SS("102108", "Structure All", 7),
                    new DrareRel.SS("102108201101101", "Structure All", 0),
                    new DrareRel.SS("102108201101102", "Structure All", 1),
                    new DrareRel.SS("102108201101103", "Structure All", 2),
                    new DrareRel.SS("102108201101104", "Structure All", 3),
                    new DrareRel.SS("102108201101105", "Structure All", 4),
                    new DrareRel.SS("102108201101106", "Structure All", 5),
                    new DrareRel.SS("102108201101107", "Structure All", 6),
                    new DrareRel.SS("102108201101108", "Structure All", 7),
                    new DrareRel.SS("102108201101109", "Structure All", 8),
                    new DrareRel.SS("102108201101110", "Structure All", 9),
                    new DrareRel.SS("102108201101111", "Structure All", 10),
                    new DrareRel.SS("102108201101112", "Structure All", 11),
                    new DrareRel.SS("102108202101101", "Structure All", 12),
                    new DrareRel.SS("102108202101102", "Structure All", 13),
                    new DrareRel.SS("102108202101103", "Structure All", 14),
                    new DrareRel.SS("102108202101104", "Structure All", 15),
                    new DrareRel.SS("102108202101105", "Structure All", 16),
                    new DrareRel.SS("102108202101106", "Structure All", 17),
                    new DrareRel.SS("102108202101107", "Structure All", 18),
                    new DrareRel.SS("102108202101108", "Structure All", 19),
                    new DrareRel.SS("102108202101109", "Structure All", 20),
                    new DrareRel.SS("102108202101110", "Structure All", 21),
                    new DrareRel.SS("102108202101111", "Structure All", 22),
                    new DrareRel.SS("102108202101112", "Structure All", 23),
                    new DrareRel.SS("102108202101113", "Structure All", 24),
                    new DrareRel.SS("102108202101114", "Structure All", 25),
                    new DrareRel.SS("102108202101115", "Structure All", 26),
                    new DrareRel.SS("102108202101116", "Structure All", 27),
                    new DrareRel.SS("102108202102101", "Structure All", 28),
                    new DrareRel.SS("102108202102102", "Structure All", 29),
                    new DrareRel.SS("102108202102103", "Structure All", 30),
                    new DrareRel.SS("102108202102104", "Structure All", 31),
                    new DrareRel.SS("102108202102105", "Structure All", 32),
                    new DrareRel.SS("102108202102106", "Structure All", 33),
                    new DrareRel.SS("102108202102107", "Structure All", 34),
                    new DrareRel.SS("102108202102108", "Structure All", 35),
                    new DrareRel.SS("102108202102109", "Structure All", 36),
                    new DrareRel.SS("102108202102110", "Structure All", 37),
                    new DrareRel.SS("102108202102111", "Structure All", 38),
                    new DrareRel.SS("102108202102112", "Structure All", 39),
                    new DrareRel.SS("102108202102113", "Structure All", 40),
                    new DrareRel.SS("102108202102114", "Structure All", 41),
                    new DrareRel.SS("102108202102115", "Structure All", 42),
                    new DrareRel.SS("102108202102116", "Structure All", 43),
                    new DrareRel.SS("102108203101101", "Structure All", 44),
                    new DrareRel.SS("102108203101102", "Structure All", 45),
                    new DrareRel.SS("102108203101103", "Structure All", 46),
                    new DrareRel.SS("102108203101104", "Structure All", 47),
                    new DrareRel.SS("102108203101105", "Structure All", 48),
                    new DrareRel.SS("102108203101106", "Structure All", 49),
                    new DrareRel.SS("102108203101107", "Structure All", 50),
                    new DrareRel.SS("102108203101108", "Structure All", 51),
                    new DrareRel.SS("102108203101109", "Structure All", 52),
                    new DrareRel.SS("102108203101110", "Structure All", 53),
                    new DrareRel.SS("102108203101111", "Structure All", 54),
                    new DrareRel.SS("102108203101113", "Structure All", 55),
                    new DrareRel.SS("102108203101114", "Structure All", 56),
                    new DrareRel.SS("102108203101115", "Structure All", 57),
                    new DrareRel.SS("102108203101116", "Structure All", 58),
                    new DrareRel.SS("102108203101119", "Structure All", 59),
                    new DrareRel.SS("102108203101120", "Structure All", 60),
                    new DrareRel.SS("102108203101121", "Structure All", 61),
                    new DrareRel.SS("102108203101122", "Structure All", 62),
                    new DrareRel.SS("102108203101117", "Structure All", 63),
                    new DrareRel.SS("102109", "IDC Misc", 8),
                    new DrareRel.SS("102109901101101", "IDC Misc", 0),
                    new DrareRel.SS("102109901101102", "IDC Misc", 1),
                    new DrareRel.SS("102109901101103", "IDC Misc", 2),
                    new DrareRel.SS("102109901101104", "IDC Misc", 3),
                    new DrareRel.SS("102109901101105", "IDC Misc", 4),
                    new DrareRel.SS("102109902102101", "IDC Misc", 5),
                    new DrareRel.SS("102109902102102", "IDC Misc", 6),
                    new DrareRel.SS("102109903101101", "IDC Misc", 7),
                    new DrareRel.SS("102109903101102", "IDC Misc", 8),
                    new DrareRel.SS("102109903101103", "IDC Misc", 9),
                    new DrareRel.SS("102109903101104", "IDC Misc", 10),
                    new DrareRel.SS("102110", "EarthWork-Culverts", 9),
                    new DrareRel.SS("102110111103101", "EarthWork-Culverts", 0),
                    new DrareRel.SS("102110111103102", "EarthWork-Culverts", 1),
                    new DrareRel.SS("102110201101101", "EarthWork-Culverts", 2),
                    new DrareRel.SS("102110201101102", "EarthWork-Culverts", 3),
                    new DrareRel.SS("102110201101103", "EarthWork-Culverts", 4),
                    new DrareRel.SS("102110201101104", "EarthWork-Culverts", 5),
                    new DrareRel.SS("102111", "Str-RCC-PCC", 10),
                    new DrareRel.SS("102111201101103", "Str-RCC", 0),
                    new DrareRel.SS("102111201101104", "Str-RCC", 1),
                    new DrareRel.SS("102111202101102", "Str-RCC", 2),
                    new DrareRel.SS("102111202101103", "Str-RCC", 3),
                    new DrareRel.SS("102111202101104", "Str-RCC", 4),
                    new DrareRel.SS("102111202102102", "Str-RCC", 5),
                    new DrareRel.SS("102111202102103", "Str-RCC", 6),
                    new DrareRel.SS("102111202102104", "Str-RCC", 7),
                    new DrareRel.SS("102111202102105", "Str-RCC", 8),
                    new DrareRel.SS("102111203101102", "Str-RCC", 9),
                    new DrareRel.SS("102111203101103", "Str-RCC", 10),
                    new DrareRel.SS("102111203101104", "Str-RCC", 11),
                    new DrareRel.SS("102111203101105", "Str-RCC", 12),
                    new DrareRel.SS("102111203101106", "Str-RCC", 13),
                    new DrareRel.SS("102111203101107", "Str-RCC", 14),
                    new DrareRel.SS("102112", "IDC Camp", 11),
                    new DrareRel.SS("102112904101101", "IDC Camp", 0),
                    new DrareRel.SS("102112904102101", "IDC Camp", 1),
                    new DrareRel.SS("102112904104101", "IDC Camp", 2),
                    new DrareRel.SS("102112904104102", "IDC Camp", 3)
                };
            }
            catch
            {
                // Empty result on failure, matching the other readers.
                return new List<DrareRel.SS>();
            }
        }
    }
}
