/*
 * Builds fixed lookup tables in memory from literals: five methods return lists of SS entries, one
 * returns a single PhDEFormDef and one returns three AutoGenNo records. Every call constructs a
 * new list. The methods read no fields and share no state with one another, so they can be called
 * in any order and as often as needed. The SS lists share a two-level layout: six-character header
 * codes are numbered by RowPosition from 0 in list order, and the longer codes listed under each
 * header restart their own RowPosition at 0. Each method wraps its build in a catch-all that
 * returns an empty list instead of throwing.
 */
using CQBClasses;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Net.Mail;
using DaldaDex;


namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        /// <summary>
        /// Returns 26 groups in one flat list, with header RowPositions 0 to 25. Each six-character
        /// header is followed directly by its members, whose fifteen-character codes begin with
        /// that header code. For example, "104120" sits at RowPosition 1 and is followed by
        /// "104120321129101" through "104120321129105" at RowPositions 0 to 4; the next header,
        /// "104121", then takes RowPosition 2. A header and its members carry the same Name, and
        /// both can hold RowPosition 0, so a header is told apart only by its code length and where
        /// it sits in the list.
        /// </summary>
        public static List<SS> Read_Subsets_Processor()
        {
            // Guards only the building of the list below. The collection initializer adds the
            // entries one at a time in source order, so list index 0 is the "104125" header. The
            // list follows the order written here, not the numeric order of the codes: "104125"
            // comes before "104120", and "104101" appears only at header position 6.
            try
            {
                // RowPosition runs without gaps inside a group even where the codes skip numbers.
                // Under "104110", RowPosition 3 is "104110131118105" because no code ending in 104
                // is listed, so a position cannot be worked out from a code's last digits.
                // Trailing nine-character parts also repeat across groups: "501101103" ends the
                // first member of "104101", "104102", "104103" and "104126", and "131121101"
                // appears under both "104115" and "104116". Only the full code picks out one
                // entry.
                return new List<SS>{
                    new SS
                    (_RowPosition:0, _Code:"104125", _Name:"CBMP Plant"),
		    new SS
                    (_RowPosition:0, _Code:"104125121101101", _Name:"CBMP Plant"),
		    new SS
                    (_RowPosition:1, _Code:"104120", _Name:"Steel Suppliers"),
		    new SS
                    (_RowPosition:0, _Code:"104120321129101", _Name:"Steel Suppliers"),
		    new SS
                    (_RowPosition:1, _Code:"104120321129102", _Name:"Steel Suppliers"),
		    new SS
                    (_RowPosition:2, _Code:"104120321129103", _Name:"Steel Suppliers"),
		    new SS
                    (_RowPosition:3, _Code:"104120321129104", _Name:"Steel Suppliers"),
		    new SS
                    (_RowPosition:4, _Code:"104120321129105", _Name:"Steel Suppliers"),
		    new SS
                    (_RowPosition:2, _Code:"104121", _Name:"Murrum Supplier"),
		    new SS
                    (_RowPosition:0, _Code:"104121321130101", _Name:"Murrum Supplier"),
		    new SS
                    (_RowPosition:3, _Code:"104122", _Name:"RE_Panel_Casting Yard"),
		    new SS
                    (_RowPosition:0, _Code:"104122151101102", _Name:"RE_Panel_Casting Yard"),
		    new SS
                    (_RowPosition:4, _Code:"104123", _Name:"Dozer"),
		    new SS
                    (_RowPosition:0, _Code:"104123131109101", _Name:"Dozer"),
		    new SS
                    (_RowPosition:1, _Code:"104123131109102", _Name:"Dozer"),
		    new SS
                    (_RowPosition:2, _Code:"104123131109103", _Name:"Dozer"),
		    new SS
                    (_RowPosition:3, _Code:"104123131109104", _Name:"Dozer"),
		    new SS
                    (_RowPosition:4, _Code:"104123131109105", _Name:"Dozer"),
		    new SS
                    (_RowPosition:5, _Code:"104123131109106", _Name:"Dozer"),
		    new SS
                    (_RowPosition:6, _Code:"104123131109107", _Name:"Dozer"),
		    new SS
                    (_RowPosition:7, _Code:"104123131109108", _Name:"Dozer"),
		    new SS
                    (_RowPosition:5, _Code:"104124", _Name:"Quarry"),
		    new SS
                    (_RowPosition:0, _Code:"104124121101107", _Name:"Quarry"),
		    new SS
                    (_RowPosition:6, _Code:"104101", _Name:"Engineers"),
		    new SS
                    (_RowPosition:0, _Code:"104101501101103", _Name:"Engineers"),
		    new SS
                    (_RowPosition:1, _Code:"104101102101101", _Name:"Engineers"),
		    new SS
                    (_RowPosition:2, _Code:"104101102101102", _Name:"Engineers"),
		    new SS
                    (_RowPosition:3, _Code:"104101102101106", _Name:"Engineers"),
		    new SS
                    (_RowPosition:4, _Code:"104101102101107", _Name:"Engineers"),
		    new SS
                    (_RowPosition:5, _Code:"104101102101108", _Name:"Engineers"),
		    new SS
                    (_RowPosition:6, _Code:"104101102101110", _Name:"Engineers"),
		    new SS
                    (_RowPosition:7, _Code:"104101102101111", _Name:"Engineers"),
		    new SS
                    (_RowPosition:8, _Code:"104101102101117", _Name:"Engineers"),
		    new SS
                    (_RowPosition:9, _Code:"104101102101119", _Name:"Engineers"),
		    new SS
                    (_RowPosition:10, _Code:"104101102101121", _Name:"Engineers"),
		    new SS
                    (_RowPosition:11, _Code:"104101102101122", _Name:"Engineers"),
		    new SS
                    (_RowPosition:12, _Code:"104101102101123", _Name:"Engineers"),
		    new SS
                    (_RowPosition:13, _Code:"104101102101124", _Name:"Engineers"),
		    new SS
                    (_RowPosition:14, _Code:"104101102101125", _Name:"Engineers"),
		    new SS
                    (_RowPosition:15, _Code:"104101102101128", _Name:"Engineers"),
		    new SS
                    (_RowPosition:16, _Code:"104101102101129", _Name:"Engineers"),
		    new SS
                    (_RowPosition:17, _Code:"104101102101130", _Name:"Engineers"),
		    new SS
                    (_RowPosition:18, _Code:"104101102101132", _Name:"Engineers"),
		    new SS
                    (_RowPosition:19, _Code:"104101102101136", _Name:"Engineers"),
		    new SS
                    (_RowPosition:20, _Code:"104101102101139", _Name:"Engineers"),
		    new SS
                    (_RowPosition:21, _Code:"104101102101141", _Name:"Engineers"),
		    new SS
                    (_RowPosition:22, _Code:"104101102101144", _Name:"Engineers"),
		    new SS
                    (_RowPosition:23, _Code:"104101102101147", _Name:"Engineers"),
		    new SS
                    (_RowPosition:24, _Code:"104101102101149", _Name:"Engineers"),
		    new SS
                    (_RowPosition:25, _Code:"104101102101153", _Name:"Engineers"),
		    new SS
                    (_RowPosition:26, _Code:"104101102101155", _Name:"Engineers"),
		    new SS
                    (_RowPosition:27, _Code:"104101102101159", _Name:"Engineers"),
		    new SS
                    (_RowPosition:28, _Code:"104101102101164", _Name:"Engineers"),
		    new SS
                    (_RowPosition:29, _Code:"104101102101165", _Name:"Engineers"),
		    new SS
                    (_RowPosition:30, _Code:"104101102101168", _Name:"Engineers"),
		    new SS
                    (_RowPosition:31, _Code:"104101102101170", _Name:"Engineers"),
		    new SS
                    (_RowPosition:7, _Code:"104102", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:0, _Code:"104102501101103", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:1, _Code:"104102301101101", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:2, _Code:"104102301101102", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:3, _Code:"104102301101103", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:4, _Code:"104102301101104", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:5, _Code:"104102301101105", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:6, _Code:"104102301101106", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:7, _Code:"104102301101107", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:8, _Code:"104102301101108", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:9, _Code:"104102301101109", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:10, _Code:"104102301101110", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:11, _Code:"104102301101111", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:12, _Code:"104102301101112", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:13, _Code:"104102301101113", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:14, _Code:"104102301101114", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:15, _Code:"104102301101115", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:16, _Code:"104102301101116", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:17, _Code:"104102301101117", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:18, _Code:"104102301101118", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:19, _Code:"104102301101119", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:20, _Code:"104102301101120", _Name:"Road Subcontractors"),
		    new SS
                    (_RowPosition:8, _Code:"104103", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:0, _Code:"104103501101103", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:1, _Code:"104103301102101", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:2, _Code:"104103301102102", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:3, _Code:"104103301102103", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:4, _Code:"104103301102104", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:5, _Code:"104103301102105", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:6, _Code:"104103301102106", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:7, _Code:"104103301102107", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:8, _Code:"104103301102108", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:9, _Code:"104103301102109", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:10, _Code:"104103301102111", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:11, _Code:"104103301102112", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:12, _Code:"104103301102113", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:13, _Code:"104103301102114", _Name:"Structure Subcontractors"),
		    new SS
                    (_RowPosition:9, _Code:"104104", _Name:"Excavators"),
		    new SS
                    (_RowPosition:0, _Code:"104104131113101", _Name:"Excavators"),
		    new SS
                    (_RowPosition:1, _Code:"104104131113102", _Name:"Excavators"),
		    new SS
                    (_RowPosition:2, _Code:"104104131113103", _Name:"Excavators"),
		    new SS
                    (_RowPosition:3, _Code:"104104131113104", _Name:"Excavators"),
		    new SS
                    (_RowPosition:4, _Code:"104104131113105", _Name:"Excavators"),
		    new SS
                    (_RowPosition:5, _Code:"104104131113106", _Name:"Excavators"),
		    new SS
                    (_RowPosition:6, _Code:"104104131113107", _Name:"Excavators"),
		    new SS
                    (_RowPosition:7, _Code:"104104131113108", _Name:"Excavators"),
		    new SS
                    (_RowPosition:8, _Code:"104104131113109", _Name:"Excavators"),
		    new SS
                    (_RowPosition:9, _Code:"104104131113110", _Name:"Excavators"),
		    new SS
                    (_RowPosition:10, _Code:"104104131113111", _Name:"Excavators"),
		    new SS
                    (_RowPosition:11, _Code:"104104131113112", _Name:"Excavators"),
		    new SS
                    (_RowPosition:12, _Code:"104104131113113", _Name:"Excavators"),
		    new SS
                    (_RowPosition:13, _Code:"104104131113114", _Name:"Excavators"),
		    new SS
                    (_RowPosition:14, _Code:"104104131113115", _Name:"Excavators"),
		    new SS
                    (_RowPosition:15, _Code:"104104131113116", _Name:"Excavators"),
		    new SS
                    (_RowPosition:16, _Code:"104104131113117", _Name:"Excavators"),
		    new SS
                    (_RowPosition:17, _Code:"104104131113118", _Name:"Excavators"),
		    new SS
                    (_RowPosition:18, _Code:"104104131113119", _Name:"Excavators"),
		    new SS
                    (_RowPosition:19, _Code:"104104131113120", _Name:"Excavators"),
		    new SS
                    (_RowPosition:20, _Code:"104104131113121", _Name:"Excavators"),
		    new SS
                    (_RowPosition:10, _Code:"104105", _Name:"Graders"),
		    new SS
                    (_RowPosition:0, _Code:"104105131116101", _Name:"Graders"),
		    new SS
                    (_RowPosition:1, _Code:"104105131116102", _Name:"Graders"),
		    new SS
                    (_RowPosition:2, _Code:"104105131116103", _Name:"Graders"),
		    new SS
                    (_RowPosition:3, _Code:"104105131116104", _Name:"Graders"),
		    new SS
                    (_RowPosition:4, _Code:"104105131116105", _Name:"Graders"),
		    new SS
                    (_RowPosition:5, _Code:"104105131116106", _Name:"Graders"),
		    new SS
                    (_RowPosition:6, _Code:"104105131116107", _Name:"Graders"),
		    new SS
                    (_RowPosition:7, _Code:"104105131116108", _Name:"Graders"),
		    new SS
                    (_RowPosition:8, _Code:"104105131116109", _Name:"Graders"),
		    new SS
                    (_RowPosition:9, _Code:"104105131116110", _Name:"Graders"),
		    new SS
                    (_RowPosition:10, _Code:"104105131116111", _Name:"Graders"),
		    new SS
                    (_RowPosition:11, _Code:"104105131116112", _Name:"Graders"),
		    new SS
                    (_RowPosition:12, _Code:"104105131116113", _Name:"Graders"),
		    new SS
                    (_RowPosition:13, _Code:"104105131116114", _Name:"Graders"),
		    new SS
                    (_RowPosition:14, _Code:"104105131116115", _Name:"Graders"),
		    new SS
                    (_RowPosition:11, _Code:"104106", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:0, _Code:"104106131117101", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:1, _Code:"104106131117102", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:2, _Code:"104106131117103", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:3, _Code:"104106131117104", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:4, _Code:"104106131117105", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:5, _Code:"104106131117106", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:6, _Code:"104106131117107", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:7, _Code:"104106131117108", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:8, _Code:"104106131117109", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:9, _Code:"104106131117110", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:10, _Code:"104106131117111", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:11, _Code:"104106131117112", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:12, _Code:"104106131117113", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:13, _Code:"104106131117114", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:14, _Code:"104106131117115", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:15, _Code:"104106131117116", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:16, _Code:"104106131117117", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:17, _Code:"104106131117118", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:18, _Code:"104106131117119", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:19, _Code:"104106131117120", _Name:"Water Tankers"),
		    new SS
                    (_RowPosition:12, _Code:"104107", _Name:"Sensor Pavers"),
		    new SS
                    (_RowPosition:0, _Code:"104107131112102", _Name:"Sensor Pavers"),
		    new SS
                    (_RowPosition:1, _Code:"104107131112103", _Name:"Sensor Pavers"),
		    new SS
                    (_RowPosition:2, _Code:"104107131112104", _Name:"Sensor Pavers"),
		    new SS
                    (_RowPosition:3, _Code:"104107131112106", _Name:"Sensor Pavers"),
		    new SS
                    (_RowPosition:4, _Code:"104107131112107", _Name:"Sensor Pavers"),
		    new SS
                    (_RowPosition:5, _Code:"104107131112109", _Name:"Sensor Pavers"),
		    new SS
                    (_RowPosition:6, _Code:"104107131112110", _Name:"Sensor Pavers"),
		    new SS
                    (_RowPosition:13, _Code:"104108", _Name:"Roller"),
		    new SS
                    (_RowPosition:0, _Code:"104108131114101", _Name:"Roller"),
		    new SS
                    (_RowPosition:1, _Code:"104108131114102", _Name:"Roller"),
		    new SS
                    (_RowPosition:2, _Code:"104108131114103", _Name:"Roller"),
		    new SS
                    (_RowPosition:3, _Code:"104108131114104", _Name:"Roller"),
		    new SS
                    (_RowPosition:4, _Code:"104108131114105", _Name:"Roller"),
		    new SS
                    (_RowPosition:5, _Code:"104108131114106", _Name:"Roller"),
		    new SS
                    (_RowPosition:6, _Code:"104108131114107", _Name:"Roller"),
		    new SS
                    (_RowPosition:7, _Code:"104108131114108", _Name:"Roller"),
		    new SS
                    (_RowPosition:8, _Code:"104108131114109", _Name:"Roller"),
		    new SS
                    (_RowPosition:9, _Code:"104108131114110", _Name:"Roller"),
		    new SS
                    (_RowPosition:10, _Code:"104108131114111", _Name:"Roller"),
		    new SS
                    (_RowPosition:11, _Code:"104108131114112", _Name:"Roller"),
		    new SS
                    (_RowPosition:12, _Code:"104108131114113", _Name:"Roller"),
		    new SS
                    (_RowPosition:13, _Code:"104108131114114", _Name:"Roller"),
		    new SS
                    (_RowPosition:14, _Code:"104108131114115", _Name:"Roller"),
		    new SS
                    (_RowPosition:14, _Code:"104109", _Name:"Tandem Rollers"),
		    new SS
                    (_RowPosition:0, _Code:"104109131115101", _Name:"Tandem Rollers"),
		    new SS
                    (_RowPosition:1, _Code:"104109131115102", _Name:"Tandem Rollers"),
		    new SS
                    (_RowPosition:2, _Code:"104109131115103", _Name:"Tandem Rollers"),
		    new SS
                    (_RowPosition:3, _Code:"104109131115104", _Name:"Tandem Rollers"),
		    new SS
                    (_RowPosition:4, _Code:"104109131115105", _Name:"Tandem Rollers"),
		    new SS
                    (_RowPosition:5, _Code:"104109131115106", _Name:"Tandem Rollers"),
		    new SS
                    (_RowPosition:15, _Code:"104110", _Name:"Tippers"),
		    new SS
                    (_RowPosition:0, _Code:"104110131118101", _Name:"Tippers"),
		    new SS
                    (_RowPosition:1, _Code:"104110131118102", _Name:"Tippers"),
		    new SS
                    (_RowPosition:2, _Code:"104110131118103", _Name:"Tippers"),
		    new SS
                    (_RowPosition:3, _Code:"104110131118105", _Name:"Tippers"),
		    new SS
                    (_RowPosition:4, _Code:"104110131118106", _Name:"Tippers"),
		    new SS
                    (_RowPosition:5, _Code:"104110131118107", _Name:"Tippers"),
		    new SS
                    (_RowPosition:6, _Code:"104110131118109", _Name:"Tippers"),
		    new SS
                    (_RowPosition:7, _Code:"104110131118110", _Name:"Tippers"),
		    new SS
                    (_RowPosition:8, _Code:"104110131118111", _Name:"Tippers"),
		    new SS
                    (_RowPosition:9, _Code:"104110131118112", _Name:"Tippers"),
		    new SS
                    (_RowPosition:10, _Code:"104110131118114", _Name:"Tippers"),
		    new SS
                    (_RowPosition:11, _Code:"104110131118115", _Name:"Tippers"),
		    new SS
                    (_RowPosition:12, _Code:"104110131118118", _Name:"Tippers"),
		    new SS
                    (_RowPosition:13, _Code:"104110131118120", _Name:"Tippers"),
		    new SS
                    (_RowPosition:14, _Code:"104110131118122", _Name:"Tippers"),
		    new SS
                    (_RowPosition:15, _Code:"104110131118130", _Name:"Tippers"),
		    new SS
                    (_RowPosition:16, _Code:"104110131118131", _Name:"Tippers"),
		    new SS
                    (_RowPosition:17, _Code:"104110131118132", _Name:"Tippers"),
		    new SS
                    (_RowPosition:18, _Code:"104110131118133", _Name:"Tippers"),
		    new SS
                    (_RowPosition:19, _Code:"104110131118135", _Name:"Tippers"),
		    new SS
                    (_RowPosition:20, _Code:"104110131118136", _Name:"Tippers"),
		    new SS
                    (_RowPosition:21, _Code:"104110131118137", _Name:"Tippers"),
		    new SS
                    (_RowPosition:22, _Code:"104110131118138", _Name:"Tippers"),
		    new SS
                    (_RowPosition:23, _Code:"104110131118139", _Name:"Tippers"),
		    new SS
                    (_RowPosition:24, _Code:"104110131118140", _Name:"Tippers"),
		    new SS
                    (_RowPosition:16, _Code:"104111", _Name:"Rent Tippers"),
		    new SS
                    (_RowPosition:0, _Code:"104111131122101", _Name:"Rent Tippers"),
		    new SS
                    (_RowPosition:1, _Code:"104111131122102", _Name:"Rent Tippers"),
		    new SS
                    (_RowPosition:2, _Code:"104111131122103", _Name:"Rent Tippers"),
		    new SS
                    (_RowPosition:3, _Code:"104111131122104", _Name:"Rent Tippers"),
		    new SS
                    (_RowPosition:4, _Code:"104111131122105", _Name:"Rent Tippers"),
		    new SS
                    (_RowPosition:5, _Code:"104111131122106", _Name:"Rent Tippers"),
		    new SS
                    (_RowPosition:6, _Code:"104111131122107", _Name:"Rent Tippers"),
		    new SS
                    (_RowPosition:7, _Code:"104111131122108", _Name:"Rent Tippers"),
		    new SS
                    (_RowPosition:8, _Code:"104111131122109", _Name:"Rent Tippers"),
		    new SS
                    (_RowPosition:9, _Code:"104111131122110", _Name:"Rent Tippers"),
		    new SS
                    (_RowPosition:17, _Code:"104112", _Name:"Store"),
		    new SS
                    (_RowPosition:0, _Code:"104112151101101", _Name:"Store"),
		    new SS
                    (_RowPosition:18, _Code:"104113", _Name:"Plant"),
		    new SS
                    (_RowPosition:0, _Code:"104113121101101", _Name:"Plant"),
		    new SS
                    (_RowPosition:1, _Code:"104113121101106", _Name:"Plant"),
		    new SS
                    (_RowPosition:2, _Code:"104113121101108", _Name:"Plant"),
		    new SS
                    (_RowPosition:19, _Code:"104114", _Name:"Crusher"),
		    new SS
                    (_RowPosition:0, _Code:"104114121101102", _Name:"Crusher"),
		    new SS
                    (_RowPosition:20, _Code:"104115", _Name:"Generator"),
		    new SS
                    (_RowPosition:0, _Code:"104115131106101", _Name:"Generator"),
		    new SS
                    (_RowPosition:1, _Code:"104115131106102", _Name:"Generator"),
		    new SS
                    (_RowPosition:2, _Code:"104115131106103", _Name:"Generator"),
		    new SS
                    (_RowPosition:3, _Code:"104115131106104", _Name:"Generator"),
		    new SS
                    (_RowPosition:4, _Code:"104115131106105", _Name:"Generator"),
		    new SS
                    (_RowPosition:5, _Code:"104115131106106", _Name:"Generator"),
		    new SS
                    (_RowPosition:6, _Code:"104115131106107", _Name:"Generator"),
		    new SS
                    (_RowPosition:7, _Code:"104115131106108", _Name:"Generator"),
		    new SS
                    (_RowPosition:8, _Code:"104115131106111", _Name:"Generator"),
		    new SS
                    (_RowPosition:9, _Code:"104115131106112", _Name:"Generator"),
		    new SS
                    (_RowPosition:10, _Code:"104115131106113", _Name:"Generator"),
		    new SS
                    (_RowPosition:11, _Code:"104115131106114", _Name:"Generator"),
		    new SS
                    (_RowPosition:12, _Code:"104115131106115", _Name:"Generator"),
		    new SS
                    (_RowPosition:13, _Code:"104115131106116", _Name:"Generator"),
		    new SS
                    (_RowPosition:14, _Code:"104115131106117", _Name:"Generator"),
		    new SS
                    (_RowPosition:15, _Code:"104115131121101", _Name:"Generator"),
		    new SS
                    (_RowPosition:16, _Code:"104115131121102", _Name:"Generator"),
		    new SS
                    (_RowPosition:17, _Code:"104115131121103", _Name:"Generator"),
		    new SS
                    (_RowPosition:18, _Code:"104115131121104", _Name:"Generator"),
		    new SS
                    (_RowPosition:19, _Code:"104115131121105", _Name:"Generator"),
		    new SS
                    (_RowPosition:21, _Code:"104116", _Name:"Loader"),
		    new SS
                    (_RowPosition:0, _Code:"104116131121101", _Name:"Loader"),
		    new SS
                    (_RowPosition:1, _Code:"104116131121102", _Name:"Loader"),
		    new SS
                    (_RowPosition:2, _Code:"104116131121103", _Name:"Loader"),
		    new SS
                    (_RowPosition:3, _Code:"104116131121104", _Name:"Loader"),
		    new SS
                    (_RowPosition:4, _Code:"104116131121105", _Name:"Loader"),
		    new SS
                    (_RowPosition:22, _Code:"104117", _Name:"Transit Mixer"),
		    new SS
                    (_RowPosition:0, _Code:"104117131119101", _Name:"Transit Mixer"),
		    new SS
                    (_RowPosition:1, _Code:"104117131119102", _Name:"Transit Mixer"),
		    new SS
                    (_RowPosition:2, _Code:"104117131119103", _Name:"Transit Mixer"),
		    new SS
                    (_RowPosition:3, _Code:"104117131119104", _Name:"Transit Mixer"),
		    new SS
                    (_RowPosition:4, _Code:"104117131119105", _Name:"Transit Mixer"),
		    new SS
                    (_RowPosition:5, _Code:"104117131119106", _Name:"Transit Mixer"),
		    new SS
                    (_RowPosition:6, _Code:"104117131119107", _Name:"Transit Mixer"),
		    new SS
                    (_RowPosition:7, _Code:"104117131119108", _Name:"Transit Mixer"),
		    new SS
                    (_RowPosition:8, _Code:"104117131119109", _Name:"Transit Mixer"),
		    new SS
                    (_RowPosition:9, _Code:"104117131119110", _Name:"Transit Mixer"),
		    new SS
                    (_RowPosition:23, _Code:"104118", _Name:"Fuel Suppliers"),
		    new SS
                    (_RowPosition:0, _Code:"104118321125101", _Name:"Fuel Suppliers"),
		    new SS
                    (_RowPosition:1, _Code:"104118321125102", _Name:"Fuel Suppliers"),
		    new SS
                    (_RowPosition:2, _Code:"104118321125103", _Name:"Fuel Suppliers"),
		    new SS
                    (_RowPosition:24, _Code:"104119", _Name:"Cement Suppliers"),
		    new SS
                    (_RowPosition:0, _Code:"104119321127102", _Name:"Cement Suppliers"),
		    new SS
                    (_RowPosition:1, _Code:"104119321127104", _Name:"Cement Suppliers"),
		    new SS
                    (_RowPosition:2, _Code:"104119321127106", _Name:"Cement Suppliers"),
		    new SS
                    (_RowPosition:3, _Code:"104119321131101", _Name:"Cement Suppliers"),
		    new SS
                    (_RowPosition:25, _Code:"104126", _Name:"General"),
		    new SS
                    (_RowPosition:0, _Code:"104126501101103", _Name:"General"),
		    new SS
                    (_RowPosition:1, _Code:"104126501101104", _Name:"General"),
		    new SS
                    (_RowPosition:2, _Code:"104126501101105", _Name:"General"),

                };

            }
            catch
            {
                // Returns a fresh empty list, never null and never a partial list, so callers can
                // loop over the result without a null check. A successful build always holds the
                // 26 headers, so a Count of 0 is the only sign a caller gets that construction
                // failed.
                return new List<SS>();
            }
        }
        /// <summary>
        /// Returns 14 groups, headers "105101" to "105114" at RowPositions 0 to 13. In list order,
        /// "105103" sits at RowPosition 9, after "105110" and before "105111", so sorting the
        /// headers by code would not give the RowPosition order. Most members repeat their header's
        /// Name. The exceptions are the members of "105103", named "StrAll", and those of "105111",
        /// named "MCW_SR_ST", so Name cannot be used to find a member's header.
        /// </summary>
        public static List<SS> Read_Subsets_WF()
        {
            // Each call runs every new SS expression again, so each call hands back separate entry
            // objects. Changing an entry or the list from one call leaves the result of the next
            // call as written here.
            try
            {
                // Trailing nine-character parts repeat across groups: "101209101" ends a member of
                // "105104", "105108", "105103", "105111" and "105113". The members of "105103"
                // match the first eight members of "105113" position for position, from
                // "101209101" at 0 to "101210104" at 7. Only "105113" adds a ninth member,
                // "105113102201101", at RowPosition 8.
                return new List<SS>{
                    new SS
                    (_RowPosition:0, _Code:"105101", _Name:"RoadWorkAll"),
		    new SS
                    (_RowPosition:0, _Code:"105101101101101", _Name:"RoadWorkAll"),
		    new SS
                    (_RowPosition:1, _Code:"105101101106101", _Name:"RoadWorkAll"),
		    new SS
                    (_RowPosition:2, _Code:"105101101107101", _Name:"RoadWorkAll"),
		    new SS
                    (_RowPosition:1, _Code:"105102", _Name:"EarthWork"),
		    new SS
                    (_RowPosition:0, _Code:"105102101107101", _Name:"EarthWork"),
		    new SS
                    (_RowPosition:2, _Code:"105104", _Name:"CUL"),
		    new SS
                    (_RowPosition:0, _Code:"105104101209101", _Name:"CUL"),
		    new SS
                    (_RowPosition:1, _Code:"105104101210101", _Name:"CUL"),
		    new SS
                    (_RowPosition:3, _Code:"105105", _Name:"VUP"),
		    new SS
                    (_RowPosition:0, _Code:"105105101209102", _Name:"VUP"),
		    new SS
                    (_RowPosition:1, _Code:"105105101210102", _Name:"VUP"),
		    new SS
                    (_RowPosition:4, _Code:"105106", _Name:"LVUP"),
		    new SS
                    (_RowPosition:0, _Code:"105106101209103", _Name:"LVUP"),
		    new SS
                    (_RowPosition:1, _Code:"105106101210103", _Name:"LVUP"),
		    new SS
                    (_RowPosition:5, _Code:"105107", _Name:"MNB"),
		    new SS
                    (_RowPosition:0, _Code:"105107101209104", _Name:"MNB"),
		    new SS
                    (_RowPosition:1, _Code:"105107101210104", _Name:"MNB"),
		    new SS
                    (_RowPosition:6, _Code:"105108", _Name:"EarthWork-Culvert"),
		    new SS
                    (_RowPosition:0, _Code:"105108101107101", _Name:"EarthWork-Culvert"),
		    new SS
                    (_RowPosition:1, _Code:"105108101209101", _Name:"EarthWork-Culvert"),
		    new SS
                    (_RowPosition:2, _Code:"105108101210101", _Name:"EarthWork-Culvert"),
		    new SS
                    (_RowPosition:7, _Code:"105109", _Name:"Service-Road"),
		    new SS
                    (_RowPosition:0, _Code:"105109102101101", _Name:"Service-Road"),
		    new SS
                    (_RowPosition:1, _Code:"105109102201101", _Name:"Service-Road"),
		    new SS
                    (_RowPosition:8, _Code:"105110", _Name:"MCW_SR_Earth Work"),
		    new SS
                    (_RowPosition:0, _Code:"105110101107101", _Name:"MCW_SR_Earth Work"),
		    new SS
                    (_RowPosition:1, _Code:"105110102101101", _Name:"MCW_SR_Earth Work"),
		    new SS
                    (_RowPosition:9, _Code:"105103", _Name:"Str-MCW"),
		    new SS
                    (_RowPosition:0, _Code:"105103101209101", _Name:"StrAll"),
		    new SS
                    (_RowPosition:1, _Code:"105103101209102", _Name:"StrAll"),
		    new SS
                    (_RowPosition:2, _Code:"105103101209103", _Name:"StrAll"),
		    new SS
                    (_RowPosition:3, _Code:"105103101209104", _Name:"StrAll"),
		    new SS
                    (_RowPosition:4, _Code:"105103101210101", _Name:"StrAll"),
		    new SS
                    (_RowPosition:5, _Code:"105103101210102", _Name:"StrAll"),
		    new SS
                    (_RowPosition:6, _Code:"105103101210103", _Name:"StrAll"),
		    new SS
                    (_RowPosition:7, _Code:"105103101210104", _Name:"StrAll"),
		    new SS
                    (_RowPosition:10, _Code:"105111", _Name:"MCW_SR_Culverts"),
		    new SS
                    (_RowPosition:0, _Code:"105111102201101", _Name:"MCW_SR_ST"),
		    new SS
                    (_RowPosition:1, _Code:"105111101209101", _Name:"MCW_SR_ST"),
		    new SS
                    (_RowPosition:2, _Code:"105111101210101", _Name:"MCW_SR_ST"),
		    new SS
                    (_RowPosition:11, _Code:"105112", _Name:"Road All"),
		    new SS
                    (_RowPosition:0, _Code:"105112101101101", _Name:"Road All"),
		    new SS
                    (_RowPosition:1, _Code:"105112101106101", _Name:"Road All"),
		    new SS
                    (_RowPosition:2, _Code:"105112101107101", _Name:"Road All"),
		    new SS
                    (_RowPosition:3, _Code:"105112102101101", _Name:"Road All"),
		    new SS
                    (_RowPosition:12, _Code:"105113", _Name:"Str-All"),
		    new SS
                    (_RowPosition:0, _Code:"105113101209101", _Name:"Str-All"),
		    new SS
                    (_RowPosition:1, _Code:"105113101209102", _Name:"Str-All"),
		    new SS
                    (_RowPosition:2, _Code:"105113101209103", _Name:"Str-All"),
		    new SS
                    (_RowPosition:3, _Code:"105113101209104", _Name:"Str-All"),
		    new SS
                    (_RowPosition:4, _Code:"105113101210101", _Name:"Str-All"),
		    new SS
                    (_RowPosition:5, _Code:"105113101210102", _Name:"Str-All"),
		    new SS
                    (_RowPosition:6, _Code:"105113101210103", _Name:"Str-All"),
		    new SS
                    (_RowPosition:7, _Code:"105113101210104", _Name:"Str-All"),
		    new SS
                    (_RowPosition:8, _Code:"105113102201101", _Name:"Str-All"),
		    new SS
                    (_RowPosition:13, _Code:"105114", _Name:"WF-IDC"),
		    new SS
                    (_RowPosition:0, _Code:"105114101901901", _Name:"WF-IDC"),
		    new SS
                    (_RowPosition:1, _Code:"105114101901902", _Name:"WF-IDC"),

                };

            }
            catch
            {
                // An empty result holds no header at all, including no entry with code "105101",
                // the string that ReadDEFormDef passes as _Subset. In this case both levels of the
                // layout are missing, not just one group.
                return new List<SS>();
            }
        }
        /// <summary>
        /// Returns 8 groups, "107102" to "107109" at RowPositions 0 to 7. Their member codes are
        /// longer than those in the other lists: the header code, nine more characters, a hyphen
        /// and a final nine characters, for example "107102101101101-111105105". The part before
        /// the hyphen can change within one group. "107102" uses "101101101" for RowPositions 0 to
        /// 3 and "101107101" for 4 and 5, so the header code is the only prefix that all its
        /// members share.
        /// </summary>
        public static List<SS> Read_Subsets_WFItem()
        {
            // The catch below names no exception type, so it also catches any exception raised
            // while an SS is constructed here, whatever its kind.
            try
            {
                // Some suffixes appear in both "107102" and "107103" but in opposite orders.
                // "-111105105" is RowPosition 0 under "107102" and RowPosition 5 under "107103";
                // "-111103101" is 5 and 0 the other way round. The groups "107106" and "107107"
                // each run RowPosition 0 to 19 over suffixes "-203101101" to "-203101122" but skip
                // "112" and "118", so RowPosition 11 is "-203101113" and RowPosition 16 is
                // "-203101119".
                return new List<SS>{
                    new SS
                    (_RowPosition:0, _Code:"107102", _Name:"LHS"),
		    new SS
                    (_RowPosition:0, _Code:"107102101101101-111105105", _Name:"LHS"),
		    new SS
                    (_RowPosition:1, _Code:"107102101101101-111105103", _Name:"LHS"),
		    new SS
                    (_RowPosition:2, _Code:"107102101101101-111104102", _Name:"LHS"),
		    new SS
                    (_RowPosition:3, _Code:"107102101101101-111104101", _Name:"LHS"),
		    new SS
                    (_RowPosition:4, _Code:"107102101107101-111103102", _Name:"LHS"),
		    new SS
                    (_RowPosition:5, _Code:"107102101107101-111103101", _Name:"LHS"),
		    new SS
                    (_RowPosition:1, _Code:"107103", _Name:"RHS"),
		    new SS
                    (_RowPosition:0, _Code:"107103101107101-111103101", _Name:"RHS"),
		    new SS
                    (_RowPosition:1, _Code:"107103101107101-111103102", _Name:"RHS"),
		    new SS
                    (_RowPosition:2, _Code:"107103101106101-111104101", _Name:"RHS"),
		    new SS
                    (_RowPosition:3, _Code:"107103101106101-111104102", _Name:"RHS"),
		    new SS
                    (_RowPosition:4, _Code:"107103101106101-111105103", _Name:"RHS"),
		    new SS
                    (_RowPosition:5, _Code:"107103101106101-111105105", _Name:"RHS"),
		    new SS
                    (_RowPosition:2, _Code:"107104", _Name:"CUL LHS Str"),
		    new SS
                    (_RowPosition:0, _Code:"107104101209101-201101101", _Name:"CUL LHS Str"),
		    new SS
                    (_RowPosition:1, _Code:"107104101209101-201101102", _Name:"CUL LHS Str"),
		    new SS
                    (_RowPosition:2, _Code:"107104101209101-201101103", _Name:"CUL LHS Str"),
		    new SS
                    (_RowPosition:3, _Code:"107104101209101-201101104", _Name:"CUL LHS Str"),
		    new SS
                    (_RowPosition:3, _Code:"107105", _Name:"CUL RHS Str"),
		    new SS
                    (_RowPosition:0, _Code:"107105101210101-201101101", _Name:"CUL RHS Str"),
		    new SS
                    (_RowPosition:1, _Code:"107105101210101-201101102", _Name:"CUL RHS Str"),
		    new SS
                    (_RowPosition:2, _Code:"107105101210101-201101103", _Name:"CUL RHS Str"),
		    new SS
                    (_RowPosition:3, _Code:"107105101210101-201101104", _Name:"CUL RHS Str"),
		    new SS
                    (_RowPosition:4, _Code:"107106", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:0, _Code:"107106101209104-203101101", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:1, _Code:"107106101209104-203101102", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:2, _Code:"107106101209104-203101103", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:3, _Code:"107106101209104-203101104", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:4, _Code:"107106101209104-203101105", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:5, _Code:"107106101209104-203101106", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:6, _Code:"107106101209104-203101107", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:7, _Code:"107106101209104-203101108", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:8, _Code:"107106101209104-203101109", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:9, _Code:"107106101209104-203101110", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:10, _Code:"107106101209104-203101111", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:11, _Code:"107106101209104-203101113", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:12, _Code:"107106101209104-203101114", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:13, _Code:"107106101209104-203101115", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:14, _Code:"107106101209104-203101116", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:15, _Code:"107106101209104-203101117", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:16, _Code:"107106101209104-203101119", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:17, _Code:"107106101209104-203101120", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:18, _Code:"107106101209104-203101121", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:19, _Code:"107106101209104-203101122", _Name:"MNB LHS"),
		    new SS
                    (_RowPosition:5, _Code:"107107", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:0, _Code:"107107101210104-203101101", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:1, _Code:"107107101210104-203101102", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:2, _Code:"107107101210104-203101103", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:3, _Code:"107107101210104-203101104", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:4, _Code:"107107101210104-203101105", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:5, _Code:"107107101210104-203101106", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:6, _Code:"107107101210104-203101107", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:7, _Code:"107107101210104-203101108", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:8, _Code:"107107101210104-203101109", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:9, _Code:"107107101210104-203101110", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:10, _Code:"107107101210104-203101111", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:11, _Code:"107107101210104-203101113", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:12, _Code:"107107101210104-203101114", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:13, _Code:"107107101210104-203101115", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:14, _Code:"107107101210104-203101116", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:15, _Code:"107107101210104-203101117", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:16, _Code:"107107101210104-203101119", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:17, _Code:"107107101210104-203101120", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:18, _Code:"107107101210104-203101121", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:19, _Code:"107107101210104-203101122", _Name:"MNB RHS"),
		    new SS
                    (_RowPosition:6, _Code:"107108", _Name:"SR-WF-Items"),
		    new SS
                    (_RowPosition:0, _Code:"107108102101101-111101101", _Name:"SR-WF-Items"),
		    new SS
                    (_RowPosition:1, _Code:"107108102101101-111102101", _Name:"SR-WF-Items"),
		    new SS
                    (_RowPosition:2, _Code:"107108102101101-111103101", _Name:"SR-WF-Items"),
		    new SS
                    (_RowPosition:7, _Code:"107109", _Name:"MCW_BHS_SR_EarthWork"),
		    new SS
                    (_RowPosition:0, _Code:"107109101107101-111101101", _Name:"MCW_BHS_SR_EarthWork"),
		    new SS
                    (_RowPosition:1, _Code:"107109101107101-111102101", _Name:"MCW_BHS_SR_EarthWork"),
		    new SS
                    (_RowPosition:2, _Code:"107109101107101-111103101", _Name:"MCW_BHS_SR_EarthWork"),
		    new SS
                    (_RowPosition:3, _Code:"107109101107101-111103102", _Name:"MCW_BHS_SR_EarthWork"),
		    new SS
                    (_RowPosition:4, _Code:"107109102101101-111101101", _Name:"MCW_BHS_SR_EarthWork"),
		    new SS
                    (_RowPosition:5, _Code:"107109102101101-111103101", _Name:"MCW_BHS_SR_EarthWork"),
		    new SS
                    (_RowPosition:6, _Code:"107109102101101-111103102", _Name:"MCW_BHS_SR_EarthWork"),

                };

            }
            catch
            {
                // The catch declares no exception variable, so the reason for the failure cannot
                // be read inside it. The method only reports the failure as an empty list.
                return new List<SS>();
            }
        }
        /// <summary>
        /// Returns a single group: header "111101", named "StrAll", followed by 16 members at
        /// RowPositions 0 to 15 that all carry that Name. The same Name "StrAll" also labels the
        /// members of "105103" in Read_Subsets_WF, so the Name alone does not show which list an
        /// entry came from.
        /// </summary>
        public static List<SS> Read_Subsets_Structure()
        {
            // The try covers only the single return statement. Control leaves the method either
            // with the full list below or, if that fails, with the empty list from the catch; no
            // further code runs after the list is built.
            try
            {
                // RowPosition follows list order, not code order. "111101201101109" and
                // "111101201101110" take RowPositions 14 and 15, after "111101204101102" at 13,
                // even though by code they fall between "111101201101108" at 7 and
                // "111101202101101" at 8. Sorting the members by code would therefore move them
                // ahead of six other entries.
                return new List<SS>{
                    new SS
                    (_RowPosition:0, _Code:"111101", _Name:"StrAll"),
		    new SS
                    (_RowPosition:0, _Code:"111101201101101", _Name:"StrAll"),
		    new SS
                    (_RowPosition:1, _Code:"111101201101102", _Name:"StrAll"),
		    new SS
                    (_RowPosition:2, _Code:"111101201101103", _Name:"StrAll"),
		    new SS
                    (_RowPosition:3, _Code:"111101201101104", _Name:"StrAll"),
		    new SS
                    (_RowPosition:4, _Code:"111101201101105", _Name:"StrAll"),
		    new SS
                    (_RowPosition:5, _Code:"111101201101106", _Name:"StrAll"),
		    new SS
                    (_RowPosition:6, _Code:"111101201101107", _Name:"StrAll"),
		    new SS
                    (_RowPosition:7, _Code:"111101201101108", _Name:"StrAll"),
		    new SS
                    (_RowPosition:8, _Code:"111101202101101", _Name:"StrAll"),
		    new SS
                    (_RowPosition:9, _Code:"111101202101102", _Name:"StrAll"),
		    new SS
                    (_RowPosition:10, _Code:"111101203101101", _Name:"StrAll"),
		    new SS
                    (_RowPosition:11, _Code:"111101203101102", _Name:"StrAll"),
		    new SS
                    (_RowPosition:12, _Code:"111101204101101", _Name:"StrAll"),
		    new SS
                    (_RowPosition:13, _Code:"111101204101102", _Name:"StrAll"),
		    new SS
                    (_RowPosition:14, _Code:"111101201101109", _Name:"StrAll"),
		    new SS
                    (_RowPosition:15, _Code:"111101201101110", _Name:"StrAll"),

                };

            }
            catch
            {
                // On failure, the "111101" header and all 16 of its members are dropped together.
                // The caller then gets an empty list, not a header without members.
                return new List<SS>();
            }
        }
        /// <summary>
        /// Returns the smallest SS list: header "121101", "Items For Tracking", with three members.
        /// Unlike the other lists, its member codes are twelve characters long, the header code
        /// plus six more, as in "121101102101". Telling members from the header by a
        /// fifteen-character length does not work for this list.
        /// </summary>
        public static List<SS> Read_Subsets_SubSet()
        {
            // The method takes no arguments and depends on no earlier call, so every successful
            // call returns the same four entries: one header and three members.
            try
            {
                // The members' RowPositions stay contiguous at 0, 1 and 2 even though their codes
                // end in "101", "102" and "107". The header's RowPosition of 0 is the same as the
                // first member's, as with the first header in each SS list here.
                return new List<SS>{
                    new SS
                    (_RowPosition:0, _Code:"121101", _Name:"Items For Tracking"),
		    new SS
                    (_RowPosition:0, _Code:"121101102101", _Name:"Items For Tracking"),
		    new SS
                    (_RowPosition:1, _Code:"121101102102", _Name:"Items For Tracking"),
		    new SS
                    (_RowPosition:2, _Code:"121101102107", _Name:"Items For Tracking"),

                };

            }
            catch
            {
                // Returns an empty list, so the "121101" header and its three members are missing
                // together. The method never returns the header without its members, or members
                // without their header.
                return new List<SS>();
            }
        }
        /// <summary>
        /// Returns one PhDEFormDef built with named arguments, so the order of the values written
        /// here does not have to match the order of the constructor's parameters. Its _Subset
        /// value, "105101", is the same string as the first header code returned by
        /// Read_Subsets_WF, where it is named "RoadWorkAll" at RowPosition 0.
        /// </summary>
        public static List<PhDEFormDef> ReadDEFormDef()
        {
            // The list holds one element, so the try protects a single constructor call. If that
            // call throws, the caller receives no form definition at all, never a partly filled
            // one.
            try
            {
                // _DataTable takes the string "1", while _Status and _ModuleLinkedTo take the
                // number 1, so the two kinds of literal are not interchangeable in this call.
                // _Group "102103" and _Subset "105101" are also given as strings, in the same
                // six-character form as the SS header codes.
                return new List<PhDEFormDef>{
                    new PhDEFormDef(_Code:"102101101", _Name:"DPRRoad9", _Status:1, _DataTable:"1", _Subset:"105101", _Group:"102103", _ModuleLinkedTo:1),

                };
            }
            catch
            {
                // Returns an empty PhDEFormDef list. A normal result has exactly one entry, so an
                // empty list means that single definition could not be built.
                return new List<PhDEFormDef>();
            }
        }
        /// <summary>
        /// Returns three AutoGenNo records whose _AutoGenKey strings, "103", "102" and "101", are
        /// listed in descending order, while _Ser runs 1, 2, 3 in list order. So _Ser equals list
        /// index plus one and does not follow the key. _FormKey matches the key's number for "102"
        /// and "101" but is 109 for "103".
        /// </summary>
        public static List<AutoGenNo> ReadAutoGenNo()
        {
            // All three records are built from literals in one collection initializer, so the
            // order written here, with "103" first, is the order callers receive.
            try
            {
                // Each _Prefix ends with a slash, for example "RFI/Road/" for key "101".
                // _AutoGenKey is a string, while _FormKey and _Ser are numbers, so the key "101"
                // and the _FormKey value 101 on the same record are separate values of different
                // types.
                return new List<AutoGenNo>{
                    new AutoGenNo(_AutoGenKey:"103", _Prefix:"RFI/IDC1/", _FormKey:109, _Ser:1),
		    new AutoGenNo(_AutoGenKey:"102", _Prefix:"RFI/Str/", _FormKey:102, _Ser:2),
		    new AutoGenNo(_AutoGenKey:"101", _Prefix:"RFI/Road/", _FormKey:101, _Ser:3),

                };
            }
            catch
            {
                // Returns an empty AutoGenNo list, leaving none of the three prefixes available.
                // The exception is not rethrown, so the caller carries on with no records and no
                // error.
                return new List<AutoGenNo>();
            }
        }
    }
}
