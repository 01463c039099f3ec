/*
 * Supplies fixed lookup data for a demo project. Five methods return hard-coded lists of SS
 * entries. Two more build small lists of PhDEFormDef and AutoGenNo records and pass them, with the
 * caller's SqlConnection, to the matching AddRange helpers. Every list and every entry is created
 * anew on each call, so callers get fresh objects, and the class keeps no fields or state between
 * calls. The subset lists share one layout: a header row with a six-character code and a running
 * group index, followed by child rows whose codes begin with that header code and whose index
 * restarts at 0. The methods do not depend on one another or on call order, and each one turns an
 * exception into either an empty list or a silent return.
 */
using System;
using System.Collections.Generic;
using CQBClasses;
using System.Data.SqlClient;

namespace DaldaDex
{
    /// <summary>
    /// Static container with no fields, so every method can be called on its own, in any order and
    /// any number of times, and each call gives the same result. The comments inside the class mark
    /// three groups: subset lists, a data-entry form definition, and auto-numbering setup.
    /// </summary>
    public static class PTM_DemoProject_1
    {
        // Subset
        public static List<SS> Read_Subsets_Processor()
        {
            // The try covers only the building of the list. If constructing any SS throws, the
            // half-built initializer is discarded and the catch returns an empty list instead.
            // Callers therefore never see a partial list, but they also cannot tell a failure
            // apart from a set that is simply empty.
            try
            {
                // Twenty-six groups, each led by a six-character header code such as "104120",
                // whose third argument is its group position (1 here). Its 15-character child
                // codes, such as "104120321129103", start with the same six characters and are
                // numbered 0 to 4 within the group. Header positions run 0 to 25 in list order,
                // not numeric order: "104125" comes first with 0 and "104126" last with 25. The
                // same trailing nine digits "501101103" occur under "104101", "104102", "104103"
                // and "104126", so only the full code tells those children apart.
                return new List<SS> {
                    new SS("104125","CBMP Plant",0),
                    new SS("104125121101101","CBMP Plant",0),
                    new SS("104120","Steel Suppliers",1),
                    new SS("104120321129101","Steel Suppliers",0),
                    new SS("104120321129102","Steel Suppliers",1),
                    new SS("104120321129103","Steel Suppliers",2),
                    new SS("104120321129104","Steel Suppliers",3),
                    new SS("104120321129105","Steel Suppliers",4),
                    new SS("104121","Murrum Supplier",2),
                    new SS("104121321130101","Murrum Supplier",0),
                    new SS("104122","RE_Panel_Casting Yard",3),
                    new SS("104122151101102","RE_Panel_Casting Yard",0),
                    new SS("104123","Dozer",4),
                    new SS("104123131109101","Dozer",0),
                    new SS("104123131109102","Dozer",1),
                    new SS("104123131109103","Dozer",2),
                    new SS("104123131109104","Dozer",3),
                    new SS("104123131109105","Dozer",4),
                    new SS("104123131109106","Dozer",5),
                    new SS("104123131109107","Dozer",6),
                    new SS("104123131109108","Dozer",7),
                    new SS("104124","Quarry",5),
                    new SS("104124121101107","Quarry",0),
                    new SS("104101","Engineers",6),
                    new SS("104101501101103","Engineers",0),
                    new SS("104101102101101","Engineers",1),
                    new SS("104101102101102","Engineers",2),
                    new SS("104101102101106","Engineers",3),
                    new SS("104101102101107","Engineers",4),
                    new SS("104101102101108","Engineers",5),
                    new SS("104101102101110","Engineers",6),
                    new SS("104101102101111","Engineers",7),
                    new SS("104101102101117","Engineers",8),
                    new SS("104101102101119","Engineers",9),
                    new SS("104101102101121","Engineers",10),
                    new SS("104101102101122","Engineers",11),
                    new SS("104101102101123","Engineers",12),
                    new SS("104101102101124","Engineers",13),
                    new SS("104101102101125","Engineers",14),
                    new SS("104101102101128","Engineers",15),
                    new SS("104101102101129","Engineers",16),
                    new SS("104101102101130","Engineers",17),
                    new SS("104101102101132","Engineers",18),
                    new SS("104101102101136","Engineers",19),
                    new SS("104101102101139","Engineers",20),
                    new SS("104101102101141","Engineers",21),
                    new SS("104101102101144","Engineers",22),
                    new SS("104101102101147","Engineers",23),
                    new SS("104101102101149","Engineers",24),
                    new SS("104101102101153","Engineers",25),
                    new SS("104101102101155","Engineers",26),
                    new SS("104101102101159","Engineers",27),
                    new SS("104101102101164","Engineers",28),
                    new SS("104101102101165","Engineers",29),
                    new SS("104101102101168","Engineers",30),
                    new SS("104101102101170","Engineers",31),
                    new SS("104102","Road Subcontractors",7),
                    new SS("104102501101103","Road Subcontractors",0),
                    new SS("104102301101101","Road Subcontractors",1),
                    new SS("104102301101102","Road Subcontractors",2),
                    new SS("104102301101103","Road Subcontractors",3),
                    new SS("104102301101104","Road Subcontractors",4),
                    new SS("104102301101105","Road Subcontractors",5),
                    new SS("104102301101106","Road Subcontractors",6),
                    new SS("104102301101107","Road Subcontractors",7),
                    new SS("104102301101108","Road Subcontractors",8),
                    new SS("104102301101109","Road Subcontractors",9),
                    new SS("104102301101110","Road Subcontractors",10),
                    new SS("104102301101111","Road Subcontractors",11),
                    new SS("104102301101112","Road Subcontractors",12),
                    new SS("104102301101113","Road Subcontractors",13),
                    new SS("104102301101114","Road Subcontractors",14),
                    new SS("104102301101115","Road Subcontractors",15),
                    new SS("104102301101116","Road Subcontractors",16),
                    new SS("104102301101117","Road Subcontractors",17),
                    new SS("104102301101118","Road Subcontractors",18),
                    new SS("104102301101119","Road Subcontractors",19),
                    new SS("104102301101120","Road Subcontractors",20),
                    new SS("104103","Structure Subcontractors",8),
                    new SS("104103501101103","Structure Subcontractors",0),
                    new SS("104103301102101","Structure Subcontractors",1),
                    new SS("104103301102102","Structure Subcontractors",2),
                    new SS("104103301102103","Structure Subcontractors",3),
                    new SS("104103301102104","Structure Subcontractors",4),
                    new SS("104103301102105","Structure Subcontractors",5),
                    new SS("104103301102106","Structure Subcontractors",6),
                    new SS("104103301102107","Structure Subcontractors",7),
                    new SS("104103301102108","Structure Subcontractors",8),
                    new SS("104103301102109","Structure Subcontractors",9),
                    new SS("104103301102111","Structure Subcontractors",10),
                    new SS("104103301102112","Structure Subcontractors",11),
                    new SS("104103301102113","Structure Subcontractors",12),
                    new SS("104103301102114","Structure Subcontractors",13),
                    new SS("104104","Excavators",9),
                    new SS("104104131113101","Excavators",0),
                    new SS("104104131113102","Excavators",1),
                    new SS("104104131113103","Excavators",2),
                    new SS("104104131113104","Excavators",3),
                    new SS("104104131113105","Excavators",4),
                    new SS("104104131113106","Excavators",5),
                    new SS("104104131113107","Excavators",6),
                    new SS("104104131113108","Excavators",7),
                    new SS("104104131113109","Excavators",8),
                    new SS("104104131113110","Excavators",9),
                    new SS("104104131113111","Excavators",10),
                    new SS("104104131113112","Excavators",11),
                    new SS("104104131113113","Excavators",12),
                    new SS("104104131113114","Excavators",13),
                    new SS("104104131113115","Excavators",14),
                    new SS("104104131113116","Excavators",15),
                    new SS("104104131113117","Excavators",16),
                    new SS("104104131113118","Excavators",17),
                    new SS("104104131113119","Excavators",18),
                    new SS("104104131113120","Excavators",19),
                    new SS("104104131113121","Excavators",20),
                    new SS("104105","Graders",10),
                    new SS("104105131116101","Graders",0),
                    new SS("104105131116102","Graders",1),
                    new SS("104105131116103","Graders",2),
                    new SS("104105131116104","Graders",3),
                    new SS("104105131116105","Graders",4),
                    new SS("104105131116106","Graders",5),
                    new SS("104105131116107","Graders",6),
                    new SS("104105131116108","Graders",7),
                    new SS("104105131116109","Graders",8),
                    new SS("104105131116110","Graders",9),
                    new SS("104105131116111","Graders",10),
                    new SS("104105131116112","Graders",11),
                    new SS("104105131116113","Graders",12),
                    new SS("104105131116114","Graders",13),
                    new SS("104105131116115","Graders",14),
                    new SS("104106","Water Tankers",11),
                    new SS("104106131117101","Water Tankers",0),
                    new SS("104106131117102","Water Tankers",1),
                    new SS("104106131117103","Water Tankers",2),
                    new SS("104106131117104","Water Tankers",3),
                    new SS("104106131117105","Water Tankers",4),
                    new SS("104106131117106","Water Tankers",5),
                    new SS("104106131117107","Water Tankers",6),
                    new SS("104106131117108","Water Tankers",7),
                    new SS("104106131117109","Water Tankers",8),
                    new SS("104106131117110","Water Tankers",9),
                    new SS("104106131117111","Water Tankers",10),
                    new SS("104106131117112","Water Tankers",11),
                    new SS("104106131117113","Water Tankers",12),
                    new SS("104106131117114","Water Tankers",13),
                    new SS("104106131117115","Water Tankers",14),
                    new SS("104106131117116","Water Tankers",15),
                    new SS("104106131117117","Water Tankers",16),
                    new SS("104106131117118","Water Tankers",17),
                    new SS("104106131117119","Water Tankers",18),
                    new SS("104106131117120","Water Tankers",19),
                    new SS("104107","Sensor Pavers",12),
                    new SS("104107131112102","Sensor Pavers",0),
                    new SS("104107131112103","Sensor Pavers",1),
                    new SS("104107131112104","Sensor Pavers",2),
                    new SS("104107131112106","Sensor Pavers",3),
                    new SS("104107131112107","Sensor Pavers",4),
                    new SS("104107131112109","Sensor Pavers",5),
                    new SS("104107131112110","Sensor Pavers",6),
                    new SS("104108","Roller",13),
                    new SS("104108131114101","Roller",0),
                    new SS("104108131114102","Roller",1),
                    new SS("104108131114103","Roller",2),
                    new SS("104108131114104","Roller",3),
                    new SS("104108131114105","Roller",4),
                    new SS("104108131114106","Roller",5),
                    new SS("104108131114107","Roller",6),
                    new SS("104108131114108","Roller",7),
                    new SS("104108131114109","Roller",8),
                    new SS("104108131114110","Roller",9),
                    new SS("104108131114111","Roller",10),
                    new SS("104108131114112","Roller",11),
                    new SS("104108131114113","Roller",12),
                    new SS("104108131114114","Roller",13),
                    new SS("104108131114115","Roller",14),
                    new SS("104109","Tandem Rollers",14),
                    new SS("104109131115101","Tandem Rollers",0),
                    new SS("104109131115102","Tandem Rollers",1),
                    new SS("104109131115103","Tandem Rollers",2),
                    new SS("104109131115104","Tandem Rollers",3),
                    new SS("104109131115105","Tandem Rollers",4),
                    new SS("104109131115106","Tandem Rollers",5),
                    new SS("104110","Tippers",15),
                    new SS("104110131118101","Tippers",0),
                    new SS("104110131118102","Tippers",1),
                    new SS("104110131118103","Tippers",2),
                    new SS("104110131118105","Tippers",3),
                    new SS("104110131118106","Tippers",4),
                    new SS("104110131118107","Tippers",5),
                    new SS("104110131118109","Tippers",6),
                    new SS("104110131118110","Tippers",7),
                    new SS("104110131118111","Tippers",8),
                    new SS("104110131118112","Tippers",9),
                    new SS("104110131118114","Tippers",10),
                    new SS("104110131118115","Tippers",11),
                    new SS("104110131118118","Tippers",12),
                    new SS("104110131118120","Tippers",13),
                    new SS("104110131118122","Tippers",14),
                    new SS("104110131118130","Tippers",15),
                    new SS("104110131118131","Tippers",16),
                    new SS("104110131118132","Tippers",17),
                    new SS("104110131118133","Tippers",18),
                    new SS("104110131118135","Tippers",19),
                    new SS("104110131118136","Tippers",20),
                    new SS("104110131118137","Tippers",21),
                    new SS("104110131118138","Tippers",22),
                    new SS("104110131118139","Tippers",23),
                    new SS("104110131118140","Tippers",24),
                    new SS("104111","Rent Tippers",16),
                    new SS("104111131122101","Rent Tippers",0),
                    new SS("104111131122102","Rent Tippers",1),
                    new SS("104111131122103","Rent Tippers",2),
                    new SS("104111131122104","Rent Tippers",3),
                    new SS("104111131122105","Rent Tippers",4),
                    new SS("104111131122106","Rent Tippers",5),
                    new SS("104111131122107","Rent Tippers",6),
                    new SS("104111131122108","Rent Tippers",7),
                    new SS("104111131122109","Rent Tippers",8),
                    new SS("104111131122110","Rent Tippers",9),
                    new SS("104112","Store",17),
                    new SS("104112151101101","Store",0),
                    new SS("104113","Plant",18),
                    new SS("104113121101101","Plant",0),
                    new SS("104113121101106","Plant",1),
                    new SS("104113121101108","Plant",2),
                    new SS("104114","Crusher",19),
                    new SS("104114121101102","Crusher",0),
                    new SS("104115","Generator",20),
                    new SS("104115131106101","Generator",0),
                    new SS("104115131106102","Generator",1),
                    new SS("104115131106103","Generator",2),
                    new SS("104115131106104","Generator",3),
                    new SS("104115131106105","Generator",4),
                    new SS("104115131106106","Generator",5),
                    new SS("104115131106107","Generator",6),
                    new SS("104115131106108","Generator",7),
                    new SS("104115131106111","Generator",8),
                    new SS("104115131106112","Generator",9),
                    new SS("104115131106113","Generator",10),
                    new SS("104115131106114","Generator",11),
                    new SS("104115131106115","Generator",12),
                    new SS("104115131106116","Generator",13),
                    new SS("104115131106117","Generator",14),
                    new SS("104115131121101","Generator",15),
                    new SS("104115131121102","Generator",16),
                    new SS("104115131121103","Generator",17),
                    new SS("104115131121104","Generator",18),
                    new SS("104115131121105","Generator",19),
                    new SS("104116","Loader",21),
                    new SS("104116131121101","Loader",0),
                    new SS("104116131121102","Loader",1),
                    new SS("104116131121103","Loader",2),
                    new SS("104116131121104","Loader",3),
                    new SS("104116131121105","Loader",4),
                    new SS("104117","Transit Mixer",22),
                    new SS("104117131119101","Transit Mixer",0),
                    new SS("104117131119102","Transit Mixer",1),
                    new SS("104117131119103","Transit Mixer",2),
                    new SS("104117131119104","Transit Mixer",3),
                    new SS("104117131119105","Transit Mixer",4),
                    new SS("104117131119106","Transit Mixer",5),
                    new SS("104117131119107","Transit Mixer",6),
                    new SS("104117131119108","Transit Mixer",7),
                    new SS("104117131119109","Transit Mixer",8),
                    new SS("104117131119110","Transit Mixer",9),
                    new SS("104118","Fuel Suppliers",23),
                    new SS("104118321125101","Fuel Suppliers",0),
                    new SS("104118321125102","Fuel Suppliers",1),
                    new SS("104118321125103","Fuel Suppliers",2),
                    new SS("104119","Cement Suppliers",24),
                    new SS("104119321127102","Cement Suppliers",0),
                    new SS("104119321127104","Cement Suppliers",1),
                    new SS("104119321127106","Cement Suppliers",2),
                    new SS("104119321131101","Cement Suppliers",3),
                    new SS("104126","General",25),
                    new SS("104126501101103","General",0),
                    new SS("104126501101104","General",1),
                    new SS("104126501101105","General",2)
                };
            }
            catch (Exception e)
            {
                // Reached only when something in the try throws. It returns a new empty list,
                // never null, so callers can iterate the result without a null check.
                return new List<SS>();
            }
        }
        /// <summary>
        /// Uses the same header-and-children layout as the processor list, with 14 groups whose
        /// header indices run 0 to 13 in list order. Child codes are 15 characters: the
        /// six-character header followed by nine more digits.
        /// </summary>
        public static List<SS> Read_Subsets_WF()
        {
            // Has the same all-or-nothing behaviour as the processor list: either every entry is
            // built and returned, or the catch supplies an empty list.
            try
            {
                // Header "105103" is placed after "105110" and so takes index 9, which shows the
                // index tracks list position rather than code value. Its children carry the text
                // "StrAll", and the "105111" children carry "MCW_SR_ST", so a child's second
                // argument need not match its header's. The "105113" group repeats the trailing
                // nine digits of the children of "105104" through "105107" plus "102201101" from
                // "105109". "105112" likewise repeats the three trailing parts of "105101" plus
                // "102101101". The trailing comma after the last entry is legal in a collection
                // initializer.
                return new List<SS>() {
                    new SS("105101","RoadWorkAll",0),
                    new SS("105101101101101","RoadWorkAll",0),
                    new SS("105101101106101","RoadWorkAll",1),
                    new SS("105101101107101","RoadWorkAll",2),
                    new SS("105102","EarthWork",1),
                    new SS("105102101107101","EarthWork",0),
                    new SS("105104","CUL",2),
                    new SS("105104101209101","CUL",0),
                    new SS("105104101210101","CUL",1),
                    new SS("105105","VUP",3),
                    new SS("105105101209102","VUP",0),
                    new SS("105105101210102","VUP",1),
                    new SS("105106","LVUP",4),
                    new SS("105106101209103","LVUP",0),
                    new SS("105106101210103","LVUP",1),
                    new SS("105107","MNB",5),
                    new SS("105107101209104","MNB",0),
                    new SS("105107101210104","MNB",1),
                    new SS("105108","EarthWork-Culvert",6),
                    new SS("105108101107101","EarthWork-Culvert",0),
                    new SS("105108101209101","EarthWork-Culvert",1),
                    new SS("105108101210101","EarthWork-Culvert",2),
                    new SS("105109","Service-Road",7),
                    new SS("105109102101101","Service-Road",0),
                    new SS("105109102201101","Service-Road",1),
                    new SS("105110","MCW_SR_Earth Work",8),
                    new SS("105110101107101","MCW_SR_Earth Work",0),
                    new SS("105110102101101","MCW_SR_Earth Work",1),
                    new SS("105103","Str-MCW",9),
                    new SS("105103101209101","StrAll",0),
                    new SS("105103101209102","StrAll",1),
                    new SS("105103101209103","StrAll",2),
                    new SS("105103101209104","StrAll",3),
                    new SS("105103101210101","StrAll",4),
                    new SS("105103101210102","StrAll",5),
                    new SS("105103101210103","StrAll",6),
                    new SS("105103101210104","StrAll",7),
                    new SS("105111","MCW_SR_Culverts",10),
                    new SS("105111102201101","MCW_SR_ST",0),
                    new SS("105111101209101","MCW_SR_ST",1),
                    new SS("105111101210101","MCW_SR_ST",2),
                    new SS("105112","Road All",11),
                    new SS("105112101101101","Road All",0),
                    new SS("105112101106101","Road All",1),
                    new SS("105112101107101","Road All",2),
                    new SS("105112102101101","Road All",3),
                    new SS("105113","Str-All",12),
                    new SS("105113101209101","Str-All",0),
                    new SS("105113101209102","Str-All",1),
                    new SS("105113101209103","Str-All",2),
                    new SS("105113101209104","Str-All",3),
                    new SS("105113101210101","Str-All",4),
                    new SS("105113101210102","Str-All",5),
                    new SS("105113101210103","Str-All",6),
                    new SS("105113101210104","Str-All",7),
                    new SS("105113102201101","Str-All",8),
                    new SS("105114","WF-IDC",13),
                    new SS("105114101901901","WF-IDC",0),
                    new SS("105114101901902","WF-IDC",1),
                };
            }
            catch (Exception e)
            {
                // Returns a new empty list on any exception, the same fallback as the other subset
                // readers.
                return new List<SS>();
            }
        }
        /// <summary>
        /// Builds eight groups with header indices 0 to 7, but the child codes here have two parts
        /// joined by a hyphen. For example, "107102101101101-111105105" splits into the header
        /// "107102", then "101101101", then "111105105". Some after-hyphen parts, such as
        /// "201101101", also appear as the trailing nine digits of codes in Read_Subsets_Structure.
        /// </summary>
        public static List<SS> Read_Subsets_WFItem()
        {
            // Only the construction of the list is guarded. A failure anywhere in it leads to the
            // empty-list fallback below, not to a shortened list.
            try
            {
                // The LHS and RHS groups hold the same after-hyphen parts in opposite order.
                // Because each index comes from list position, "111103101" has index 5 under LHS
                // but 0 under RHS. The MNB groups skip suffixes "112" and "118", so under MNB LHS
                // "203101111" is index 10 and "203101113" is index 11. The child index therefore
                // cannot be worked out from the code suffix and must be read from the entry
                // itself.
                return new List<SS>() {
                    new SS("107102","LHS",0),
                    new SS("107102101101101-111105105","LHS",0),
                    new SS("107102101101101-111105103","LHS",1),
                    new SS("107102101101101-111104102","LHS",2),
                    new SS("107102101101101-111104101","LHS",3),
                    new SS("107102101107101-111103102","LHS",4),
                    new SS("107102101107101-111103101","LHS",5),
                    new SS("107103","RHS",1),
                    new SS("107103101107101-111103101","RHS",0),
                    new SS("107103101107101-111103102","RHS",1),
                    new SS("107103101106101-111104101","RHS",2),
                    new SS("107103101106101-111104102","RHS",3),
                    new SS("107103101106101-111105103","RHS",4),
                    new SS("107103101106101-111105105","RHS",5),
                    new SS("107104","CUL LHS Str",2),
                    new SS("107104101209101-201101101","CUL LHS Str",0),
                    new SS("107104101209101-201101102","CUL LHS Str",1),
                    new SS("107104101209101-201101103","CUL LHS Str",2),
                    new SS("107104101209101-201101104","CUL LHS Str",3),
                    new SS("107105","CUL RHS Str",3),
                    new SS("107105101210101-201101101","CUL RHS Str",0),
                    new SS("107105101210101-201101102","CUL RHS Str",1),
                    new SS("107105101210101-201101103","CUL RHS Str",2),
                    new SS("107105101210101-201101104","CUL RHS Str",3),
                    new SS("107106","MNB LHS",4),
                    new SS("107106101209104-203101101","MNB LHS",0),
                    new SS("107106101209104-203101102","MNB LHS",1),
                    new SS("107106101209104-203101103","MNB LHS",2),
                    new SS("107106101209104-203101104","MNB LHS",3),
                    new SS("107106101209104-203101105","MNB LHS",4),
                    new SS("107106101209104-203101106","MNB LHS",5),
                    new SS("107106101209104-203101107","MNB LHS",6),
                    new SS("107106101209104-203101108","MNB LHS",7),
                    new SS("107106101209104-203101109","MNB LHS",8),
                    new SS("107106101209104-203101110","MNB LHS",9),
                    new SS("107106101209104-203101111","MNB LHS",10),
                    new SS("107106101209104-203101113","MNB LHS",11),
                    new SS("107106101209104-203101114","MNB LHS",12),
                    new SS("107106101209104-203101115","MNB LHS",13),
                    new SS("107106101209104-203101116","MNB LHS",14),
                    new SS("107106101209104-203101117","MNB LHS",15),
                    new SS("107106101209104-203101119","MNB LHS",16),
                    new SS("107106101209104-203101120","MNB LHS",17),
                    new SS("107106101209104-203101121","MNB LHS",18),
                    new SS("107106101209104-203101122","MNB LHS",19),
                    new SS("107107","MNB RHS",5),
                    new SS("107107101210104-203101101","MNB RHS",0),
                    new SS("107107101210104-203101102","MNB RHS",1),
                    new SS("107107101210104-203101103","MNB RHS",2),
                    new SS("107107101210104-203101104","MNB RHS",3),
                    new SS("107107101210104-203101105","MNB RHS",4),
                    new SS("107107101210104-203101106","MNB RHS",5),
                    new SS("107107101210104-203101107","MNB RHS",6),
                    new SS("107107101210104-203101108","MNB RHS",7),
                    new SS("107107101210104-203101109","MNB RHS",8),
                    new SS("107107101210104-203101110","MNB RHS",9),
                    new SS("107107101210104-203101111","MNB RHS",10),
                    new SS("107107101210104-203101113","MNB RHS",11),
                    new SS("107107101210104-203101114","MNB RHS",12),
                    new SS("107107101210104-203101115","MNB RHS",13),
                    new SS("107107101210104-203101116","MNB RHS",14),
                    new SS("107107101210104-203101117","MNB RHS",15),
                    new SS("107107101210104-203101119","MNB RHS",16),
                    new SS("107107101210104-203101120","MNB RHS",17),
                    new SS("107107101210104-203101121","MNB RHS",18),
                    new SS("107107101210104-203101122","MNB RHS",19),
                    new SS("107108","SR-WF-Items",6),
                    new SS("107108102101101-111101101","SR-WF-Items",0),
                    new SS("107108102101101-111102101","SR-WF-Items",1),
                    new SS("107108102101101-111103101","SR-WF-Items",2),
                    new SS("107109","MCW_BHS_SR_EarthWork",7),
                    new SS("107109101107101-111101101","MCW_BHS_SR_EarthWork",0),
                    new SS("107109101107101-111102101","MCW_BHS_SR_EarthWork",1),
                    new SS("107109101107101-111103101","MCW_BHS_SR_EarthWork",2),
                    new SS("107109101107101-111103102","MCW_BHS_SR_EarthWork",3),
                    new SS("107109102101101-111101101","MCW_BHS_SR_EarthWork",4),
                    new SS("107109102101101-111103101","MCW_BHS_SR_EarthWork",5),
                    new SS("107109102101101-111103102","MCW_BHS_SR_EarthWork",6),
                };
            }
            catch (Exception e)
            {
                // Falls back to a fresh empty list on any exception, matching the other readers.
                return new List<SS>();
            }
        }
        /// <summary>
        /// Holds a single group: header "111101" with index 0, followed by 16 children indexed 0 to
        /// 15. Children "111101201101109" and "111101201101110" come after "111101204101102" (index
        /// 13) and so get 14 and 15. Indices again follow list order, not the order of the codes.
        /// </summary>
        public static List<SS> Read_Subsets_Structure()
        {
            // If building any entry throws, the catch returns an empty list, so a caller never
            // receives a group with only some of its children.
            try
            {
                // Each child code is the header "111101" followed by nine digits. Those nine
                // digits are the same form as the after-hyphen parts of the codes in
                // Read_Subsets_WFItem.
                return new List<SS>() {
                    new SS("111101","StrAll",0),
                    new SS("111101201101101","StrAll",0),
                    new SS("111101201101102","StrAll",1),
                    new SS("111101201101103","StrAll",2),
                    new SS("111101201101104","StrAll",3),
                    new SS("111101201101105","StrAll",4),
                    new SS("111101201101106","StrAll",5),
                    new SS("111101201101107","StrAll",6),
                    new SS("111101201101108","StrAll",7),
                    new SS("111101202101101","StrAll",8),
                    new SS("111101202101102","StrAll",9),
                    new SS("111101203101101","StrAll",10),
                    new SS("111101203101102","StrAll",11),
                    new SS("111101204101101","StrAll",12),
                    new SS("111101204101102","StrAll",13),
                    new SS("111101201101109","StrAll",14),
                    new SS("111101201101110","StrAll",15),
                };
            }
            catch (Exception e)
            {
                // Returns a new empty list on any exception, never null.
                return new List<SS>();
            }
        }
        /// <summary>
        /// A single group, header "121101" with index 0, with three children whose codes are 12
        /// characters rather than 15. "121101102107" is the header plus six more digits and has
        /// index 2. Code length is therefore not fixed across these lists, and code that splits a
        /// child code after the sixth character gets a shorter remainder here.
        /// </summary>
        public static List<SS> Read_Subsets_SubSet()
        {
            // Only the construction of the list is guarded, in the same way as the other subset
            // readers.
            try
            {
                // The child indices 0, 1 and 2 follow list position, matching the pattern of every
                // other group in this class.
                return new List<SS>() {
                    new SS("121101","Items For Tracking",0),
                    new SS("121101102101","Items For Tracking",0),
                    new SS("121101102102","Items For Tracking",1),
                    new SS("121101102107","Items For Tracking",2),
                };
            }
            catch (Exception e)
            {
                // Returns a new empty list on any exception.
                return new List<SS>();
            }
        }
        // DPRForm
        public static void ReadDEFormDef(SqlConnection DBConn)
        {
            // The try also covers the call to AddRange. Any exception, whether from building the
            // definition or from passing it on, is swallowed by the empty catch below. The method
            // returns normally either way, so the caller gets no signal that anything failed.
            try
            {
                // The list is local to this call, so repeated calls each build and pass on a fresh
                // single-entry list rather than adding to a shared one.
                List<PhDEFormDef> _PhDEFormDefs = new List<PhDEFormDef>();
                // The constructor takes four strings and three ints, in the order "102101101",
                // "DPRRoad9", 1, "1", "105101", "102103", 1. The "105101" is the same string as
                // the code of the RoadWorkAll header in Read_Subsets_WF.
                _PhDEFormDefs.Add(new PhDEFormDef("102101101", "DPRRoad9", 1, "1", "105101", "102103", 1));
                // The caller's connection is passed straight through together with the list. This
                // method neither opens nor closes DBConn, so the connection's state is up to the
                // caller and to AddRange.
                PhDEFormDefs.AddRange(DBConn, _PhDEFormDefs);
            }
            catch
            {

            }
        }
        // Auto Generate No.
        public static void ReadAutoGenNo(SqlConnection DBConn)
        {
            // As in ReadDEFormDef, every failure, including one inside AutoGenNos.AddRange, ends
            // in the empty catch, and the method returns as if it had succeeded.
            try
            {
                // A new local list on every call. The three entries below reach AddRange together
                // in a single call rather than one at a time.
                List<AutoGenNo> _List = new List<AutoGenNo>();
                // The codes go in as "103", "102" and "101", while the last argument counts up 1,
                // 2, 3, so that argument follows insertion order, not code order. The third
                // argument does not follow the code either: "103" pairs with 109, while "102" and
                // "101" pair with 102 and 101.
                _List.Add(new AutoGenNo("103", "RFI/IDC1/", 109, 1));
                // Its third argument, 102, equals the number in its own first argument, unlike the
                // entry above.
                _List.Add(new AutoGenNo("102", "RFI/Str/", 102, 2));
                // The last entry added, with the last argument 3. Its third argument, 101,
                // likewise equals the number in its first argument.
                _List.Add(new AutoGenNo("101", "RFI/Road/", 101, 3));
                // The caller's connection is passed on unchanged; opening and closing it is left
                // to the caller and to AutoGenNos.AddRange.
                AutoGenNos.AddRange(DBConn, _List);
            }
            catch
            {

            }
        }
    }
}
