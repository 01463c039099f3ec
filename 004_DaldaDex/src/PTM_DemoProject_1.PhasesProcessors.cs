/*
 * Seeds a demo project's reference data. Each public method builds a fixed in-memory list of
 * records and passes the whole list to one bulk AddRange call on the given SqlConnection.
 * ResResTransporter, ReadPhases and ReadPhaseDetails each write their own list. ReadProcessor
 * joins the lists returned by the ReadProcessor_* helpers, with the group rows first, and writes
 * them in a single call. In the phase and processor lists, each six- or nine-digit code extends a
 * shorter code from the same list by three digits. Every method catches all exceptions, so
 * failures are dropped rather than reported to the caller.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using CQLib;
using RalvaTia;
using CQBClasses;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        // تحويلات الموارد
        public static void ResResTransporter(SqlConnection DBConn)
        {
            // Any exception, whether from building the list or from ResTransporters.AddRange, is
            // caught and discarded, so the caller cannot tell whether the pairs were written.
            try
            {
                // The list is complete before any database call is made, so a failure while
                // building it writes nothing.
                List<ResTransporter> data = new List<ResTransporter>();

                // Each pair links a nine-digit code starting with 105101 to a nine-digit code
                // whose first six digits match a phase code from ReadPhases (101102, 101104 or
                // 101105). One first code can have several partners; 105101101 has five.
                data.Add(new ResTransporter("105101101", "101102107"));
                data.Add(new ResTransporter("105101101", "101102114"));
                data.Add(new ResTransporter("105101101", "101102115"));
                data.Add(new ResTransporter("105101101", "101102117"));
                data.Add(new ResTransporter("105101101", "101102118"));
                data.Add(new ResTransporter("105101102", "101102120"));
                data.Add(new ResTransporter("105101103", "101102121"));
                data.Add(new ResTransporter("105101104", "101104102"));
                data.Add(new ResTransporter("105101104", "101104104"));
                data.Add(new ResTransporter("105101105", "101104106"));
                data.Add(new ResTransporter("105101106", "101102119"));
                data.Add(new ResTransporter("105101107", "101102102"));
                data.Add(new ResTransporter("105101107", "101102103"));
                data.Add(new ResTransporter("105101107", "101102104"));
                data.Add(new ResTransporter("105101107", "101102105"));
                data.Add(new ResTransporter("105101107", "101102106"));
                // 101102107 is also paired with 105101101 above, so a second code is not tied to
                // just one first code.
                data.Add(new ResTransporter("105101107", "101102107"));
                data.Add(new ResTransporter("105101107", "101102122"));
                data.Add(new ResTransporter("105101108", "101105202"));
                data.Add(new ResTransporter("105101108", "101105303"));
                data.Add(new ResTransporter("105101108", "101105404"));
                data.Add(new ResTransporter("105101108", "101105505"));
                data.Add(new ResTransporter("105101108", "101105606"));
                data.Add(new ResTransporter("105101108", "101105707"));

                // Hands all 24 pairs to a single AddRange call.
                ResTransporters.AddRange(DBConn, data);
            }
            catch
            {
            }
        }

        // المراحل 
        public static void ReadPhases(SqlConnection DBConn)
        {
            try
            {
                List<Phase> data = new List<Phase>();

                // Phase arguments are a code, a display name, an integer, a one-character string
                // and a six-character string. Three-digit codes are top-level rows and all carry
                // "0" in the fourth argument. Six-digit codes sit under the three-digit code they
                // start with.
                data.Add(new Phase("101", "Plan", 101, "0", "000000"));
                data.Add(new Phase("101101", "Base Plan - 1", 102, "0", "000000"));
                // The integer is not unique (114 appears three times). Only the 101102 to 101106
                // rows set the six-character string to something other than "000000", and each of
                // them uses a different value.
                data.Add(new Phase("101102", "Mo-Plan-Aug-2022", 114, "0", "202208"));
                data.Add(new Phase("101104", "Mo-Plan-April-2023", 114, "0", "202304"));
                data.Add(new Phase("101105", "Mo-Plan-Jan-2023", 114, "0", "202301"));
                data.Add(new Phase("101106", "Mo-Plan-May-2023", 116, "0", "202305"));

                data.Add(new Phase("102", "D P R", 102, "0", "000000"));
                // Under 102, 103 and 108, the fourth argument sorts the children into two sets.
                // Road, Survey and Linear rows use "1", Structure and NonLinear rows use "2", and
                // 102105 alone uses "9".
                data.Add(new Phase("102101", "DPR-Road", 101, "1", "000000"));
                data.Add(new Phase("102102", "DPR-Structure", 103, "2", "000000"));
                data.Add(new Phase("102105", "DPR-IDC", 106, "9", "000000"));
                data.Add(new Phase("102109", "SubCon-Road", 110, "1", "000000"));
                data.Add(new Phase("102110", "Client Bill-Road", 111, "1", "000000"));
                data.Add(new Phase("102119", "SubCon-Structures", 110, "2", "000000"));
                data.Add(new Phase("102120", "Client Bill-Structures", 111, "2", "000000"));

                data.Add(new Phase("103", "R F I", 103, "0", "000000"));
                data.Add(new Phase("103101", "RFI-Road", 101, "1", "000000"));
                data.Add(new Phase("103102", "RFI-Structure", 102, "2", "000000"));
                data.Add(new Phase("103103", "RFI-Survey", 115, "1", "000000"));

                data.Add(new Phase("104", "Work Status", 104, "0", "000000"));
                // Phases 104 to 107 have no six-digit children in this list; 108 gets two below.
                data.Add(new Phase("105", "Client Bill", 105, "0", "000000"));
                data.Add(new Phase("106", "Sub-Contractor(Back to Back)", 106, "0", "000000"));
                data.Add(new Phase("107", "Misc", 107, "0", "000000"));
                data.Add(new Phase("108", "Compliances", 108, "0", "000000"));

                data.Add(new Phase("108102", "Compliances_Linear", 118, "1", "000000"));
                data.Add(new Phase("108103", "Compliances_NonLinear", 119, "2", "000000"));

                // All 25 phases go to a single AddRange call.
                Phases.AddRange(DBConn, data);
            }
            catch
            {

            }
        }
        // المراحل التفصيلية
        public static void ReadPhaseDetails(SqlConnection DBConn)
        {
            // As in the other seeders, any exception is dropped and the method returns normally.
            try
            {
                List<PhaseDetail> data = new List<PhaseDetail>();

                // Each row names a phase code from ReadPhases, an integer, a label, a type string,
                // a six-digit code or "-", and a short tag. RPro SS rows carry a code, while Date
                // rows carry "-".
                data.Add(new PhaseDetail("102101", 1, "Supervisor", "RPro SS", "104101", "V1"));
                data.Add(new PhaseDetail("102101", 2, "Vendor", "RPro SS", "104102", "V2"));

                data.Add(new PhaseDetail("103101", 3, "Approval Date", "Date", "-", "V1"));

                // Phase 102102 gets the same two labels as 102101 in the same order. The rows
                // differ only in the fifth argument of the Vendor row (104103 instead of 104102).
                data.Add(new PhaseDetail("102102", 1, "Supervisor", "RPro SS", "104101", "V1"));
                data.Add(new PhaseDetail("102102", 2, "Vendor", "RPro SS", "104103", "V2"));

                data.Add(new PhaseDetail("102105", 1, "MyDate", "Date", "-", "V1"));

                // Hands all six detail rows to a single AddRange call.
                PhaseDetails.AddRange(DBConn, data);
            }
            catch
            {

            }
        }

        // المعالجات

        public static void ReadProcessor(SqlConnection DBConn)
        {
            // The helpers catch their own exceptions, so this catch in practice only guards
            // Processors.AddRange.
            try
            {
                // The call order below sets the order of the list. The eleven group rows come
                // first, then each category's members, in the same order as the groups are listed
                // in ReadProcessor_Group.
                List<Processor> processors = new List<Processor>();

                // Each helper returns a non-null list even after an error, so List.AddRange never
                // receives null here.
                processors.AddRange(ReadProcessor_Group(DBConn));
                processors.AddRange(ReadProcessor_Employees(DBConn));
                processors.AddRange(ReadProcessor_Engineers(DBConn));
                processors.AddRange(ReadProcessor_Surveyors(DBConn));
                processors.AddRange(ReadProcessor_Plants(DBConn));
                processors.AddRange(ReadProcessor_Machinery(DBConn));
                processors.AddRange(ReadProcessor_Vehicles(DBConn));
                processors.AddRange(ReadProcessor_Locations(DBConn));
                processors.AddRange(ReadProcessor_SubContractor(DBConn));
                processors.AddRange(ReadProcessor_Vendors(DBConn));
                processors.AddRange(ReadProcessor_Client(DBConn));
                processors.AddRange(ReadProcessor_General(DBConn));

                // From the helpers shown, the list holds 11 group rows, 32 engineer rows and 6
                // plant rows, plus whatever the other helpers return. Everything is written in one
                // call.
                Processors.AddRange(DBConn, processors);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the top-level category rows, one per helper called by ReadProcessor.
        /// </summary>
        public static List<Processor> ReadProcessor_Group(SqlConnection DBConn)
        {
            try
            {
                // Processor arguments are a code, two name strings, an integer, a short code and
                // three further strings, with "-" where no value is given. Sorted by the integer,
                // each group row is followed by its members. For example, 102 is 2, the 102101
                // rows take 3 to 34, 103 is 35, 121 is 36, the plant rows take 37 to 42 and 131 is
                // 43.
                return new List<Processor>()
                {
                    new Processor("101", "Employees", "Employees", 1, "101", "-", "-", "-"),
                    new Processor("102", "Engineers", "Engineers", 2, "102", "-", "-", "-"),
                    new Processor("103", "Surveyors", "Surveyors", 35, "103", "-", "-", "-"),
                    new Processor("121", "Plants", "Plants", 36, "21352", "-", "-", "-"),
                    new Processor("131", "Machinery", "Machinery", 43, "131", "-", "-", "-"),
                    new Processor("141", "Vehicles", "Vehicles", 191, "141", "-", "-", "-"),
                    new Processor("151", "Locations", "Locations", 192, "151", "-", "-", "-"),
                    new Processor("301", "SubContractor", "SubContractor", 195, "301", "-", "-", "-"),
                    new Processor("321", "Vendors", "Vendors", 231, "321", "-", "-", "-"),
                    new Processor("401", "Client", "Client", 254, "401", "-", "-", "-"),
                    new Processor("501", "General", "General", 255, "501", "-", "-", "-")
                };
            }
            catch
            {
                // Only reached if building the list throws. Returning an empty list keeps the
                // caller's AddRange from receiving null.
                return new List<Processor>();
            }
        }

        /// <summary>
        /// Returns an empty list, so group 101 has no member rows in the combined list.
        /// </summary>
        public static List<Processor> ReadProcessor_Employees(SqlConnection DBConn)
        {
            try
            {
                return new List<Processor>()
                {

                };
            }
            catch
            {
                return new List<Processor>();
            }
        }

        /// <summary>
        /// Returns one sub-group row, 102101, followed by nine-digit members that start with
        /// 102101. The member codes skip numbers, but the integer runs from 4 to 34 without gaps
        /// and the short code from ProEr-1.01 to ProEr-1.31.
        /// </summary>
        public static List<Processor> ReadProcessor_Engineers(SqlConnection DBConn)
        {
            try
            {
                // Member rows fill the last two strings, while the sub-group row leaves its last
                // three strings as "-".
                return new List<Processor>()
                { 
                    new Processor("102101", "Project", "Project", 3, "-", "-", "-", "-"),
                    new Processor("102101101", "Mr.Alden Brooks", "Mr.Alden Brooks", 4, "ProEr-1.01", "-", "8888888888", "123456781"),
                    new Processor("102101102", "Mr.Bertram Cole Hale", "Mr.Bertram Cole Hale", 5, "ProEr-1.02", "-", "8888888888", "123456782"),
                    new Processor("102101106", "Mr.Calvin Drake", "Mr.Calvin Drake", 6, "ProEr-1.03", "-", "8888888888", "123456783"),
                    new Processor("102101107", "Mr.Dorian Ellis", "Mr.Dorian Ellis", 7, "ProEr-1.04", "-", "8888888888", "123456784"),
                    new Processor("102101108", "Mr.Edgar Finch", "Mr.Edgar Finch", 8, "ProEr-1.05", "-", "8888888888", "123456785"),
                    new Processor("102101110", "Mr.Felix Grant", "Mr.Felix Grant", 9, "ProEr-1.06", "-", "8888888888", "123456786"),
                    new Processor("102101111", "Mr.Gordon Hayes", "Mr.Gordon Hayes", 10, "ProEr-1.07", "-", "8888888888", "123456787"),
                    new Processor("102101117", "Mr.Harold Irwin", "Mr.Harold Irwin", 11, "ProEr-1.08", "-", "8888888888", "123456788"),
                    new Processor("102101119", "Mr.Ivan Jensen", "Mr.Ivan Jensen", 12, "ProEr-1.09", "-", "8888888888", "123456789"),
                    new Processor("102101121", "Mr.Jasper Knox", "Mr.Jasper Knox", 13, "ProEr-1.10", "-", "8888888888", "123456710"),
                    new Processor("102101122", "Mr.Kenneth Lowe", "Mr.Kenneth Lowe", 14, "ProEr-1.11", "-", "8888888888", "123456711"),
                    new Processor("102101123", "Mr.Lionel Marsh", "Mr.Lionel Marsh", 15, "ProEr-1.12", "-", "8888888888", "123456712"),
                    new Processor("102101124", "Mr.Milo Nash", "Mr.Milo Nash", 16, "ProEr-1.13", "-", "8888888888", "123456713"),
                    new Processor("102101125", "Mr.Nolan Otis Pratt", "Mr.Nolan Otis Pratt", 17, "ProEr-1.14", "-", "8888888888", "123456714"),
                    new Processor("102101128", "Mr.Oscar Quinn", "Mr.Oscar Quinn", 18, "ProEr-1.15", "-", "8888888888", "123456715"),
                    new Processor("102101129", "Mr.Percy Reed Sutton", "Mr.Percy Reed Sutton", 19, "ProEr-1.16", "-", "8888888888", "123456716"),
                    new Processor("102101130", "Mr.Quentin Shaw", "Mr.Quentin Shaw", 20, "ProEr-1.17", "-", "8888888888", "123456717"),
                    new Processor("102101132", "Mr.Rupert Tate", "Mr.Rupert Tate", 21, "ProEr-1.18", "-", "8888888888", "123456718"),
                    new Processor("102101136", "Mr.Silas Upton", "Mr.Silas Upton", 22, "ProEr-1.19", "-", "8888888888", "123456719"),
                    new Processor("102101139", "Mr.Tobias Vance Wells", "Mr.Tobias Vance Wells", 23, "ProEr-1.20", "-", "8888888888", "123456720"),
                    new Processor("102101141", "Mr.Ulric West Young", "Mr.Ulric West Young", 24, "ProEr-1.21", "-", "8888888888", "123456721"),
                    new Processor("102101144", "Mr.Victor Yates", "Mr.Victor Yates", 25, "ProEr-1.22", "-", "8888888888", "123456722"),
                    new Processor("102101147", "Mr.Walter Zane", "Mr.Walter Zane", 26, "ProEr-1.23", "-", "8888888888", "123456723"),
                    new Processor("102101149", "Mr.Xavier Abbott", "Mr.Xavier Abbott", 27, "ProEr-1.24", "-", "8888888888", "123456724"),
                    new Processor("102101153", "Mr.Yale Barton Carver Dunn", "Mr.Yale Barton Carver Dunn", 28, "ProEr-1.25", "-", "8888888888", "123456725"),
                    new Processor("102101155", "Mr.Zachary Eaton Fisk", "Mr.Zachary Eaton Fisk", 29, "ProEr-1.26", "-", "8888888888", "123456726"),
                    new Processor("102101159", "Mr.Adrian Gibbs", "Mr.Adrian Gibbs", 30, "ProEr-1.27", "-", "8888888888", "123456727"),
                    new Processor("102101164", "Mr.Bruno Holt", "Mr.Bruno Holt", 31, "ProEr-1.28", "-", "8888888888", "123456728"),
                    new Processor("102101165", "Mr.Casper Ingram Judd", "Mr.Casper Ingram Judd", 32, "ProEr-1.29", "-", "8888888888", "123456729"),
                    new Processor("102101168", "Mr.Desmond Kirby Lane", "Mr.Desmond Kirby Lane", 33, "ProEr-1.30", "-", "8888888888", "123456730"),
                    new Processor("102101170", "Mr.Elliot Morrow", "Mr.Elliot Morrow", 34, "ProEr-1.31", "-", "8888888888", "123456731")
                };
            }
            catch
            {
                return new List<Processor>();
            }
        }

        /// <summary>
        /// Returns an empty list, so group 103 gets no member rows. Its integer 35 still comes
        /// right after the last engineer row, 34.
        /// </summary>
        public static List<Processor> ReadProcessor_Surveyors(SqlConnection DBConn)
        {
            try
            {
                return new List<Processor>()
                {

                };
            }
            catch
            {
                return new List<Processor>();
            }
        }

        /// <summary>
        /// Returns the sub-group row 121101 (integer 37) and five members numbered 38 to 42, with
        /// short codes PL-01 to PL-05. Unlike the engineer members, these leave their last three
        /// strings as "-".
        /// </summary>
        public static List<Processor> ReadProcessor_Plants(SqlConnection DBConn)
        {
            try
            {
                return new List<Processor>()
                {
                    new Processor("121101", "Project Plant", "Project Plant", 37, "121", "-", "-", "-"),
                    new Processor("121101101", "CBMP-45 CUMPH", "CBMP-45 CUMPH", 38, "PL-01", "-", "-", "-"),
                    new Processor("121101102", "Crusher-200 TPH", "Crusher-200 TPH", 39, "PL-02", "-", "-", "-"),
                    new Processor("121101106", "HMP-120 TPH", "HMP-120 TPH", 40, "PL-03", "-", "-", "-"),
                    new Processor("121101107", "QUARRY", "QUARRY", 41, "PL-04", "-", "-", "-"),
                    new Processor("121101108", "WMM PLANT-150 TPH", "WMM PLANT-150 TPH", 42, "PL-05", "-", "-", "-")
                };
            }
            catch
            {
                // An empty list on error lets ReadProcessor keep collecting the remaining
                // categories.
                return new List<Processor>();
            }
        }
    }
}
