/*
 * Builds a fixed in-memory table of DrareRel.ResComposition rows and passes the whole list,
 * together with the caller's SqlConnection, to ResCompositions.AddRange in one call. Nothing is
 * read from the database in the code shown; every row is a literal, and each call rebuilds the
 * same rows in the same order. Every row has the same argument layout: a string id, a first
 * code/label pair, a second code/label pair, three numbers, a text tag, and an integer equal to
 * the id. Many second pairs reappear elsewhere as first pairs, and the rows for one first pair are
 * often scattered, so the entries form a linked table rather than independent, contiguous groups.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using DrareRel;
namespace DaldaDex
{
    /// <summary>
    /// The class is static and has no fields, so nothing carries over between calls. Each call
    /// builds its own local list, and the whole table lives in the constructor arguments below.
    /// </summary>
    public static class PTM_DemoProject_1
    {
        /// <summary>
        /// All rows are built into a local list first, and the list is passed on only after the
        /// last Add. If anything throws before that point, AddRange is never reached. DBConn is
        /// used only as the first argument of that final call. This method does not open or close
        /// it, so whatever state the connection needs is set by the caller and required by
        /// AddRange.
        /// </summary>
        public static void ReadResComp(SqlConnection DBConn)
        {
            try
            {
                // The list starts empty and grows in source order, and that order is what AddRange
                // receives. Each row also carries its own id in the first and last arguments, so
                // moving a line changes the sequence passed on but not the row's id.
                List<DrareRel.ResComposition> newRes = new List<DrareRel.ResComposition>();
                // Argument layout, identical in every row: string id; first code (nine digits, or
                // "-") with its label; second code with its label ("Direct", "Default" or a named
                // variant); three numbers; a tag ("-", "" or a text label); an integer repeating
                // the id. Nothing here checks that the two id forms agree, so both must be edited
                // together.
                newRes.Add( new DrareRel.ResComposition("0","104102910","Default","107102103","Direct",1,1,1,"-",0));
                // Same first pair as id 0, but the second code is 101121101 with a first number of
                // 7. 101121101 is a second code in many rows below but never a first code in this
                // list, so it has no rows of its own here.
                newRes.Add( new DrareRel.ResComposition("1","104102910","Default","101121101","Direct",7,1,1,"-",1));
                // Ids 2 and 3 repeat exactly the values of ids 0 and 1 under new ids. The first
                // pair 104102910/Default therefore has four rows, two for each second code.
                // Anything that totals per second code will count each of them twice.
                newRes.Add( new DrareRel.ResComposition("2","104102910","Default","107102103","Direct",1,1,1,"-",2));
                newRes.Add( new DrareRel.ResComposition("3","104102910","Default","101121101","Direct",7,1,1,"-",3));
                // This is the first row whose first label is not Default. Code 104105101 appears
                // with several labels: Grader 80 HP here, GR-845B at ids 8–9, and GR-120K2 at ids
                // 380–381. A code alone does not select one set of rows; the label is needed too.
                newRes.Add( new DrareRel.ResComposition("4","104105101","Grader 80 HP","101121101","Direct",10,1,1,"-",4));
                newRes.Add( new DrareRel.ResComposition("5","104105101","Grader 80 HP","107102161","Direct",1,1,1,"-",5));
                // 105101101/Default is the second pair of many rows below, with first numbers such
                // as 0.4614, 0.5, 1, 3, 5 and 13.77. Its own rows are this one and id 61, far
                // apart. Rows for one first pair are not necessarily adjacent.
                newRes.Add( new DrareRel.ResComposition("6","105101101","Default","107102103","Direct",0.00514,1,1,"-",6));
                // The tag is an empty string here rather than "-". Both forms occur throughout,
                // and nothing in this method converts one into the other, so a test against "-"
                // will not match rows like this one. 105101108/Default is the second pair of id
                // 37.
                newRes.Add( new DrareRel.ResComposition("7","105101108","Default","101121101","Direct",0.5,1,1,"",7));
                // GR-845B mirrors the Grader 80 HP pair above: one 101121101 line and one line
                // with a per-label code (107102141 here, 107102161 there). The first number on the
                // 101121101 line is 12 here against 10 for Grader 80 HP.
                newRes.Add( new DrareRel.ResComposition("8","104105101","GR-845B","101121101","Direct",12,1,1,"-",8));
                newRes.Add( new DrareRel.ResComposition("9","104105101","GR-845B","107102141","Direct",1,1,1,"-",9));
                // This is the first row whose second label is a named variant. 104105101/GR-120K2
                // is exactly the first pair of ids 380–381, so this row points at those rows by
                // code and label together. The label text must match there character for
                // character.
                newRes.Add( new DrareRel.ResComposition("10","111103103","Default","104105101","GR-120K2",0.0143,1,1,"-",10));
                newRes.Add( new DrareRel.ResComposition("11","111103103","Default","103101102","Direct",0.001,1,1,"-",11));
                // The second number departs from 1 here (1.6). Across the table it takes the
                // values 1, 1.6, 1.05, 2.28, 2.4, 2.45, 0.3, 0.036 and 0.2. The 1.6 value pairs
                // with 105101101 in each group where it appears: ids 12, 56, 98, 184, 251, 290,
                // 347, 513, 569 and 664.
                newRes.Add( new DrareRel.ResComposition("12","111103103","Default","105101101","Default",5,1.6,1,"-",12));
                newRes.Add( new DrareRel.ResComposition("13","111103103","Default","103101101","Direct",0.008,1,1,"-",13));
                // VR-DD 3364 is the second label of many rows. Its own rows are ids 211–212 under
                // code 104104101, which is the pair these lines point at.
                newRes.Add( new DrareRel.ResComposition("14","111103103","Default","104104101","VR-DD 3364",0.0125,1,1,"-",14));
                // 101119137/Direct recurs with a first number of 60 in several groups and 20 in
                // others (ids 54, 187, 249, 294, 567, 658). It takes 144–160 in the CBP-SP70
                // groups and 0 at id 518. It never appears as a first code here.
                newRes.Add( new DrareRel.ResComposition("15","111103103","Default","101119137","Direct",60,1,1,"-",15));
                // WT-2516 and WT-2518 share code 104103101 but have separate rows: 516–518 and
                // 519–520. Id 104 names WT-2518, while most other rows name WT-2516.
                newRes.Add( new DrareRel.ResComposition("16","111103103","Default","104103101","WT-2516",0.0071,1,1,"-",16));
                newRes.Add( new DrareRel.ResComposition("17","111103103","Default","107104114","Direct",0.02,1,1,"-",17));
                newRes.Add( new DrareRel.ResComposition("18","111103103","Default","107104115","Direct",1,1,1,"-",18));
                newRes.Add( new DrareRel.ResComposition("19","111103103","Default","101102119","Direct",1,1,1,"-",19));
                // "EX 200- 60" keeps a space after the hyphen, as do EX 200- 40 and EX 200- 50. A
                // lookup by label has to reproduce that exact text. The rows for this pair are ids
                // 374–376.
                newRes.Add( new DrareRel.ResComposition("20","111103103","Default","104101506","EX 200- 60",0.01667,1,1,"-",20));
                // Group 203101103 opens a shape that repeats for many first codes below. It has
                // 105101101/Default at 0.4614, one CBP-SP70 line, and 106161101, 106161102 and
                // 106161103 as Direct with all numbers 1.
                newRes.Add( new DrareRel.ResComposition("21","203101103","Default","105101101","Default",0.4614,1,1,"-",21));
                // Six different codes share the label CBP-SP70: 101105202, 101105303, 101105404,
                // 101105505, 101105606 and 101105707. Each has its own rows. This line names
                // 101105202, whose rows are ids 620–631.
                newRes.Add( new DrareRel.ResComposition("22","203101103","Default","101105202","CBP-SP70",1,1,1,"-",22));
                newRes.Add( new DrareRel.ResComposition("23","203101103","Default","106161101","Direct",1,1,1,"-",23));
                newRes.Add( new DrareRel.ResComposition("24","203101103","Default","106161102","Direct",1,1,1,"-",24));
                newRes.Add( new DrareRel.ResComposition("25","203101103","Default","106161103","Direct",1,1,1,"-",25));
                // Some first codes have a single row, as 202102106 here and 202102109 next. The
                // same lone second codes recur: 106161112 at id 305, and 106161109 at ids 253 and
                // 267.
                newRes.Add( new DrareRel.ResComposition("26","202102106","Default","106161112","Direct",1,1,1,"-",26));
                newRes.Add( new DrareRel.ResComposition("27","202102109","Default","106161109","Direct",1,1,1,"-",27));
                // Group 202102112 uses 0.3 and 0.036 as second numbers. The same six-line pattern
                // reappears under 202101112 and 203101111 (ids 194–199). For 202101112, the
                // 105101101 line is id 34 and the other five lines are ids 189–193, so that group
                // is split as well.
                newRes.Add( new DrareRel.ResComposition("28","202102112","Default","105101101","Default",0.4614,0.3,1,"-",28));
                newRes.Add( new DrareRel.ResComposition("29","202102112","Default","101120119","Default",1,0.036,1,"-",29));
                newRes.Add( new DrareRel.ResComposition("30","202102112","Default","103101106","Direct",1,0.036,1,"-",30));
                newRes.Add( new DrareRel.ResComposition("31","202102112","Default","101113123","Direct",1,1,1,"-",31));
                newRes.Add( new DrareRel.ResComposition("32","202102112","Default","101113124","Direct",1,1,1,"-",32));
                // The first number is 0 here, as it also is at ids 136, 193, 199, 518 and 557. The
                // row is kept with a zero rather than omitted, so the pair 101105707/CBP-SP70 is
                // still listed in this group.
                newRes.Add( new DrareRel.ResComposition("33","202102112","Default","101105707","CBP-SP70",0,0.3,1,"-",33));
                newRes.Add( new DrareRel.ResComposition("34","202101112","Default","105101101","Default",0.4614,0.3,1,"-",34));
                // Rows for one first pair can be spread far apart. 201101111 has id 35 here, ids
                // 41–43, and ids 599–603, and together they give the same nine second pairs and
                // numbers as group 201101106.
                newRes.Add( new DrareRel.ResComposition("35","201101111","Default","101119137","Direct",60,1,1,"-",35));
                // Within first pair 111105105, the tag is empty here and at ids 38 and 40 but "-"
                // at ids 37 and 39. The two tag forms are mixed even inside one group.
                newRes.Add( new DrareRel.ResComposition("36","111105105","Default","104104101","VR-DD 3364",0.025,1,1,"",36));
                // The second number 2.45 appears only in this first pair's rows: ids 37, 39, 372
                // and 373. The similar group 111105103 uses 2.4 instead.
                newRes.Add( new DrareRel.ResComposition("37","111105105","Default","105101108","Default",12.1,2.45,1,"-",37));
                // 101104104/Default has its own rows at ids 442–454, which in turn name further
                // first pairs such as 101102104 and 104106607/DG 500. Chains through the table can
                // therefore run more than two levels deep.
                newRes.Add( new DrareRel.ResComposition("38","111105105","Default","101104104","Default",2.25,1,1,"",38));
                newRes.Add( new DrareRel.ResComposition("39","111105105","Default","104104202","PTR-GRW15",0.0098,2.45,1,"-",39));
                newRes.Add( new DrareRel.ResComposition("40","111105105","Default","104107101","SP-4360IR",0.02,1,1,"",40));
                newRes.Add( new DrareRel.ResComposition("41","201101111","Default","103101102","Direct",0.00125,1,1,"-",41));
                newRes.Add( new DrareRel.ResComposition("42","201101111","Default","103101101","Direct",0.0025,1,1,"-",42));
                newRes.Add( new DrareRel.ResComposition("43","201101111","Default","104104101","VR-DD 3364",0.0125,1,1,"-",43));
                // The tag carries real text here, "Hot Mix Plant-DBM". It is shared by the
                // 101104106 rows at ids 44–48 and 407, but not by ids 49, 50, 406, 455 or 606–609
                // of the same first pair.
                newRes.Add( new DrareRel.ResComposition("44","101104106","Default","104109101","Default",0.006,1,1,"Hot Mix Plant-DBM",44));
                newRes.Add( new DrareRel.ResComposition("45","101104106","Default","101119143","Direct",6.5,1,1,"Hot Mix Plant-DBM",45));
                // DG 500 is one of six labels under code 104106607: DG 40, DG 500, DG 750, DG 110,
                // DG 125 and EG 125. Their rows are at ids 201–203 and 586–598.
                newRes.Add( new DrareRel.ResComposition("46","101104106","Default","104106607","DG 500",0.01,1,1,"Hot Mix Plant-DBM",46));
                newRes.Add( new DrareRel.ResComposition("47","101104106","Default","106105103","Direct",1,1,1,"Hot Mix Plant-DBM",47));
                newRes.Add( new DrareRel.ResComposition("48","101104106","Default","107104105","Direct",0.045,1,1,"Hot Mix Plant-DBM",48));
                // Here 104102910/Default appears as a second pair. The four rows at ids 0–3 are
                // therefore reached from group 101104106 as well as standing at the top of the
                // list.
                newRes.Add( new DrareRel.ResComposition("49","101104106","Default","104102910","Default",0.0069,1,1,"-",49));
                newRes.Add( new DrareRel.ResComposition("50","101104106","Default","105101101","Default",1,1,1,"-",50));
                // Group 111102101 (ids 51–58) has the same eight second pairs and numbers as
                // 904104102 (ids 658–665), in a different order. 202102101 (ids 290–296) is close
                // but not equal: for example, VR-DD 3364 is 0.008 there against 0.005 here.
                newRes.Add( new DrareRel.ResComposition("51","111102101","Default","103101102","Direct",0.002,1,1,"-",51));
                newRes.Add( new DrareRel.ResComposition("52","111102101","Default","103101101","Direct",0.004,1,1,"-",52));
                newRes.Add( new DrareRel.ResComposition("53","111102101","Default","104104101","VR-DD 3364",0.005,1,1,"-",53));
                newRes.Add( new DrareRel.ResComposition("54","111102101","Default","101119137","Direct",20,1,1,"-",54));
                newRes.Add( new DrareRel.ResComposition("55","111102101","Default","104103101","WT-2516",0.004,1,1,"-",55));
                newRes.Add( new DrareRel.ResComposition("56","111102101","Default","105101101","Default",0.5,1.6,1,"-",56));
                newRes.Add( new DrareRel.ResComposition("57","111102101","Default","107104114","Direct",0.02,1,1,"-",57));
                newRes.Add( new DrareRel.ResComposition("58","111102101","Default","104101506","EX 200- 40",0.0167,1,1,"-",58));
                // Code 104107101 has two labels with rows here: SP-P5320B at ids 59–60 and
                // SP-4360IR at ids 382–383. Ids 40, 344 and 361 point at SP-4360IR.
                newRes.Add( new DrareRel.ResComposition("59","104107101","SP-P5320B","107102143","Direct",1,1,1,"-",59));
                newRes.Add( new DrareRel.ResComposition("60","104107101","SP-P5320B","101121101","Direct",12,1,1,"-",60));
                newRes.Add( new DrareRel.ResComposition("61","105101101","Default","101121101","Direct",0.25,1,1,"",61));
                // Each EX label under 104101506 has three rows: a per-label Direct code at 1, then
                // 101121101 at 13 and 101121102 at 0.3. EX 200- 50 (ids 65–67) and EX 200- 60 (ids
                // 374–376) carry identical codes, numbers and tags under different labels.
                newRes.Add( new DrareRel.ResComposition("62","104101506","EX 200- 40","107102133","Direct",1,1,1,"-",62));
                newRes.Add( new DrareRel.ResComposition("63","104101506","EX 200- 40","101121101","Direct",13,1,1,"-",63));
                newRes.Add( new DrareRel.ResComposition("64","104101506","EX 200- 40","101121102","Direct",0.3,1,1,"-",64));
                newRes.Add( new DrareRel.ResComposition("65","104101506","EX 200- 50","107102132","Direct",1,1,1,"-",65));
                newRes.Add( new DrareRel.ResComposition("66","104101506","EX 200- 50","101121101","Direct",13,1,1,"",66));
                newRes.Add( new DrareRel.ResComposition("67","104101506","EX 200- 50","101121102","Direct",0.3,1,1,"",67));
                // 101102102 begins here and continues at ids 113–118. Most of its lines use 1.05
                // as the second number, while its 101102114 line at id 118 uses 1.
                newRes.Add( new DrareRel.ResComposition("68","101102102","Default","107104111","Direct",1,1.05,1,"-",68));
                newRes.Add( new DrareRel.ResComposition("69","202101110","Default","101105202","CBP-SP70",1,1,1,"-",69));
                newRes.Add( new DrareRel.ResComposition("70","202101110","Default","106161101","Direct",1,1,1,"-",70));
                newRes.Add( new DrareRel.ResComposition("71","202101110","Default","106161102","Direct",1,1,1,"-",71));
                newRes.Add( new DrareRel.ResComposition("72","202101110","Default","106161103","Direct",1,1,1,"-",72));
                newRes.Add( new DrareRel.ResComposition("73","202101110","Default","105101101","Default",0.4614,1,1,"-",73));
                // A single-row group with 101119123. The same lone line appears under 201101107
                // (id 297), 203101115 (id 465) and 202102114 (id 574).
                newRes.Add( new DrareRel.ResComposition("74","202101114","Default","101119123","Direct",1,1,1,"-",74));
                newRes.Add( new DrareRel.ResComposition("75","201101104","Default","105101101","Default",0.4614,1,1,"-",75));
                newRes.Add( new DrareRel.ResComposition("76","201101104","Default","106161101","Direct",1,1,1,"-",76));
                newRes.Add( new DrareRel.ResComposition("77","201101104","Default","106161102","Direct",1,1,1,"-",77));
                newRes.Add( new DrareRel.ResComposition("78","201101104","Default","106161103","Direct",1,1,1,"-",78));
                newRes.Add( new DrareRel.ResComposition("79","201101104","Default","101105404","CBP-SP70",1,1,1,"-",79));
                // 201101110 has two rows: 103101107 at 1, and 101120127/Default at 1.25. The same
                // two rows with the same values appear under 203101120, 201101109 and 203101119.
                // 101120127 has its own single row at id 405.
                newRes.Add( new DrareRel.ResComposition("80","201101110","Default","103101107","Direct",1,1,1,"-",80));
                newRes.Add( new DrareRel.ResComposition("81","201101110","Default","101120127","Default",1.25,1,1,"-",81));
                // Group 201101106 (ids 82–90) has the same nine second pairs and numbers as
                // 202101113 (237–245), 202102113 (472–480), 203101114 (523–531), 203101121
                // (532–540) and 201101111. The order differs in some of these groups.
                newRes.Add( new DrareRel.ResComposition("82","201101106","Default","101102120","Default",1,2.28,1,"-",82));
                newRes.Add( new DrareRel.ResComposition("83","201101106","Default","103101102","Direct",0.00125,1,1,"-",83));
                newRes.Add( new DrareRel.ResComposition("84","201101106","Default","103101101","Direct",0.0025,1,1,"-",84));
                newRes.Add( new DrareRel.ResComposition("85","201101106","Default","104104101","VR-DD 3364",0.0125,1,1,"-",85));
                newRes.Add( new DrareRel.ResComposition("86","201101106","Default","101119137","Direct",60,1,1,"-",86));
                newRes.Add( new DrareRel.ResComposition("87","201101106","Default","104103101","WT-2516",0.00714,1,1,"-",87));
                newRes.Add( new DrareRel.ResComposition("88","201101106","Default","107104114","Direct",0.0167,1,1,"-",88));
                newRes.Add( new DrareRel.ResComposition("89","201101106","Default","104105101","GR-120K2",0.0143,1,1,"-",89));
                // In each of those nine-line groups, 105101101 at 13.77 and 101102120 at 1 both
                // carry 2.28 as the second number. These are the only rows with 2.28 apart from id
                // 470, which uses 13.1.
                newRes.Add( new DrareRel.ResComposition("90","201101106","Default","105101101","Default",13.77,2.28,1,"-",90));
                // Group 111103101 resembles 111103103 (ids 10–20) but is not identical. GR-120K2
                // is 0.0125 here against 0.0143 there, the EX line is EX 200- 50 at 0.0143 instead
                // of EX 200- 60 at 0.01667, and there is no 107104115 line.
                newRes.Add( new DrareRel.ResComposition("91","111103101","Default","104104101","VR-DD 3364",0.0125,1,1,"-",91));
                newRes.Add( new DrareRel.ResComposition("92","111103101","Default","101119137","Direct",60,1,1,"-",92));
                newRes.Add( new DrareRel.ResComposition("93","111103101","Default","104103101","WT-2516",0.0071,1,1,"-",93));
                newRes.Add( new DrareRel.ResComposition("94","111103101","Default","104105101","GR-120K2",0.0125,1,1,"",94));
                newRes.Add( new DrareRel.ResComposition("95","111103101","Default","103101102","Direct",0.001,1,1,"-",95));
                newRes.Add( new DrareRel.ResComposition("96","111103101","Default","103101101","Direct",0.008,1,1,"-",96));
                newRes.Add( new DrareRel.ResComposition("97","111103101","Default","107104114","Direct",0.02,1,1,"-",97));
                newRes.Add( new DrareRel.ResComposition("98","111103101","Default","105101101","Default",5,1.6,1,"-",98));
                newRes.Add( new DrareRel.ResComposition("99","111103101","Default","101102119","Direct",1,1,1,"-",99));
                newRes.Add( new DrareRel.ResComposition("100","111103101","Default","104101506","EX 200- 50",0.0143,1,1,"",100));
                // The third number departs from 1 here (1.01) and at id 103 (1.02). The other rows
                // with a third number above 1 are ids 299, 317 and 399, each at 1.02.
                newRes.Add( new DrareRel.ResComposition("101","101120143","Default","107102109","Direct",0.01111,1,1.01,"-",101));
                newRes.Add( new DrareRel.ResComposition("102","101120143","Default","104106607","DG 500",0.007,1,1,"-",102));
                newRes.Add( new DrareRel.ResComposition("103","101120143","Default","101102121","Default",1,1,1.02,"",103));
                // This line names WT-2518 rather than WT-2516. The two labels share code 104103101
                // and have separate rows at ids 519–520 and 516–518.
                newRes.Add( new DrareRel.ResComposition("104","101120143","Default","104103101","WT-2518",0.00714,1,1,"-",104));
                newRes.Add( new DrareRel.ResComposition("105","101120143","Default","101119137","Direct",60,1,1,"-",105));
                newRes.Add( new DrareRel.ResComposition("106","101120143","Default","105101102","Default",0.5,2.28,1,"-",106));
                newRes.Add( new DrareRel.ResComposition("107","101120143","Default","107104114","Direct",0.0167,1,1,"-",107));
                newRes.Add( new DrareRel.ResComposition("108","202102110","Default","105101101","Default",0.4614,1,1,"-",108));
                newRes.Add( new DrareRel.ResComposition("109","202102110","Default","101105202","CBP-SP70",1,1,1,"-",109));
                newRes.Add( new DrareRel.ResComposition("110","202102110","Default","106161101","Direct",1,1,1,"-",110));
                newRes.Add( new DrareRel.ResComposition("111","202102110","Default","106161102","Direct",1,1,1,"-",111));
                newRes.Add( new DrareRel.ResComposition("112","202102110","Default","106161103","Direct",1,1,1,"-",112));
                // The same seven second pairs, with DG 750 at 0.00625 and most second numbers
                // 1.05, form the groups 101102102, 101102104, 101102122, 101102103 and 101102105.
                // 101102107 differs only in using 1.1 on its 101102114 line (id 389).
                newRes.Add( new DrareRel.ResComposition("113","101102102","Default","107108101","Default",1,1.05,1,"-",113));
                newRes.Add( new DrareRel.ResComposition("114","101102102","Default","104106607","DG 750",0.00625,1.05,1,"-",114));
                newRes.Add( new DrareRel.ResComposition("115","101102102","Default","107104112","Direct",1,1.05,1,"-",115));
                newRes.Add( new DrareRel.ResComposition("116","101102102","Default","107104110","Direct",1,1.05,1,"-",116));
                newRes.Add( new DrareRel.ResComposition("117","101102102","Default","106105104","Direct",1,1.05,1,"-",117));
                newRes.Add( new DrareRel.ResComposition("118","101102102","Default","101102114","Direct",1.25,1,1,"",118));
                // 202102110 follows the five-line shape described at id 21: 105101101 at 0.4614,
                // one CBP-SP70 line, and the three 10616110x Direct lines.
                newRes.Add( new DrareRel.ResComposition("119","203101102","Default","106161102","Direct",1,1,1,"-",119));
                newRes.Add( new DrareRel.ResComposition("120","203101102","Default","106161103","Direct",1,1,1,"-",120));
                newRes.Add( new DrareRel.ResComposition("121","203101102","Default","105101101","Default",0.4614,1,1,"-",121));
                newRes.Add( new DrareRel.ResComposition("122","203101102","Default","101105202","CBP-SP70",1,1,1,"-",122));
                newRes.Add( new DrareRel.ResComposition("123","203101102","Default","106161101","Direct",1,1,1,"-",123));
                // Same two rows and values as 201101110 (ids 80–81): 103101107 at 1 and
                // 101120127/Default at 1.25.
                newRes.Add( new DrareRel.ResComposition("124","203101120","Default","103101107","Direct",1,1,1,"-",124));
                newRes.Add( new DrareRel.ResComposition("125","203101120","Default","101120127","Default",1.25,1,1,"-",125));
                newRes.Add( new DrareRel.ResComposition("126","203101107","Default","105101101","Default",0.4614,1,1,"-",126));
                newRes.Add( new DrareRel.ResComposition("127","203101107","Default","106161101","Direct",1,1,1,"-",127));
                newRes.Add( new DrareRel.ResComposition("128","203101107","Default","106161102","Direct",1,1,1,"-",128));
                newRes.Add( new DrareRel.ResComposition("129","203101107","Default","106161103","Direct",1,1,1,"-",129));
                newRes.Add( new DrareRel.ResComposition("130","203101107","Default","101105606","CBP-SP70",1,1,1,"-",130));
                // 104109101/Default is named as a second pair with first number 0.006 at ids 44
                // and 446, and 0.055 at ids 166, 228, 401, 630, 633 and 644. Its own rows are
                // these two.
                newRes.Add( new DrareRel.ResComposition("131","104109101","Default","107102111","Direct",1,1,1,"-",131));
                newRes.Add( new DrareRel.ResComposition("132","104109101","Default","101121101","Direct",10,1,1,"-",132));
                // 101120134 has four rows, including a 0 at id 136. It is the second pair of id
                // 564 under 201101102.
                newRes.Add( new DrareRel.ResComposition("133","101120134","Default","101102115","Direct",1.65,1,1,"-",133));
                newRes.Add( new DrareRel.ResComposition("134","101120134","Default","101103103","Direct",112.765,1,1,"-",134));
                newRes.Add( new DrareRel.ResComposition("135","101120134","Default","101102118","Direct",0.565,1,1,"-",135));
                newRes.Add( new DrareRel.ResComposition("136","101120134","Default","101102114","Direct",0,1,1,"-",136));
                // 105101103, 105101109 and 105101102 each have two rows at 0.00514 and 0.032.
                // 105101101, 105101104 and 105101105 use 0.00514 and 0.25 instead.
                newRes.Add( new DrareRel.ResComposition("137","105101103","Default","107102103","Direct",0.00514,1,1,"-",137));
                newRes.Add( new DrareRel.ResComposition("138","105101103","Default","101121101","Direct",0.032,1,1,"-",138));
                newRes.Add( new DrareRel.ResComposition("139","101102104","Default","107108101","Default",1,1.05,1,"-",139));
                newRes.Add( new DrareRel.ResComposition("140","101102104","Default","104106607","DG 750",0.00625,1.05,1,"-",140));
                newRes.Add( new DrareRel.ResComposition("141","101102104","Default","107104111","Direct",1,1.05,1,"-",141));
                newRes.Add( new DrareRel.ResComposition("142","101102104","Default","107104112","Direct",1,1.05,1,"-",142));
                newRes.Add( new DrareRel.ResComposition("143","101102104","Default","107104110","Direct",1,1.05,1,"-",143));
                newRes.Add( new DrareRel.ResComposition("144","101102104","Default","106105104","Direct",1,1.05,1,"-",144));
                newRes.Add( new DrareRel.ResComposition("145","101102104","Default","101102114","Direct",1.25,1,1,"",145));
                // 202102104 follows the usual five-line shape and names 101105202 as its CBP-SP70
                // code.
                newRes.Add( new DrareRel.ResComposition("146","202102104","Default","105101101","Default",0.4614,1,1,"-",146));
                newRes.Add( new DrareRel.ResComposition("147","202102104","Default","101105202","CBP-SP70",1,1,1,"-",147));
                newRes.Add( new DrareRel.ResComposition("148","202102104","Default","106161101","Direct",1,1,1,"-",148));
                newRes.Add( new DrareRel.ResComposition("149","202102104","Default","106161102","Direct",1,1,1,"-",149));
                newRes.Add( new DrareRel.ResComposition("150","202102104","Default","106161103","Direct",1,1,1,"-",150));
                // The rows for 202101104 are split between ids 151–153 and 213–214. Taken together
                // they give the usual five-line shape.
                newRes.Add( new DrareRel.ResComposition("151","202101104","Default","105101101","Default",0.4614,1,1,"-",151));
                newRes.Add( new DrareRel.ResComposition("152","202101104","Default","101105202","CBP-SP70",1,1,1,"-",152));
                newRes.Add( new DrareRel.ResComposition("153","202101104","Default","106161101","Direct",1,1,1,"-",153));
                // The rows for 101105505/CBP-SP70 are split between ids 154–160 and 644–648. Only
                // some of them carry the "Concrete Batch Mix Plant" tag; the rest use "-".
                newRes.Add( new DrareRel.ResComposition("154","101105505","CBP-SP70","101102107","Direct",0.5153,1,1,"-",154));
                // For 101119137, the six CBP-SP70 codes use 145 (101105202), 144 (101105303), 153
                // (101105404), 159 (101105505), 159 (101105606) and 160 (101105707).
                newRes.Add( new DrareRel.ResComposition("155","101105505","CBP-SP70","101119137","Direct",159,1,1,"-",155));
                newRes.Add( new DrareRel.ResComposition("156","101105505","CBP-SP70","104106607","EG 125",0.0476,1,1,"Concrete Batch Mix Plant",156));
                newRes.Add( new DrareRel.ResComposition("157","101105505","CBP-SP70","107104104","Direct",0.002,1,1,"Concrete Batch Mix Plant",157));
                newRes.Add( new DrareRel.ResComposition("158","101105505","CBP-SP70","107105101","Direct",1,1,1,"Concrete Batch Mix Plant",158));
                newRes.Add( new DrareRel.ResComposition("159","101105505","CBP-SP70","107102110","Direct",1,1,1,"Concrete Batch Mix Plant",159));
                newRes.Add( new DrareRel.ResComposition("160","101105505","CBP-SP70","105101101","Default",3,1,1,"-",160));
                // For 101103101, the first numbers across the CBP-SP70 codes are 290 (101105202),
                // 320 (101105303), 340 (101105404), 370 (101105505), 375 (101105606) and 400
                // (101105707).
                newRes.Add( new DrareRel.ResComposition("161","101105606","CBP-SP70","101103101","Direct",375,1,1,"-",161));
                newRes.Add( new DrareRel.ResComposition("162","101105606","CBP-SP70","104106607","EG 125",0.0476,1,1,"Concrete Batch Mix Plant",162));
                newRes.Add( new DrareRel.ResComposition("163","101105606","CBP-SP70","107104104","Direct",0.002,1,1,"Concrete Batch Mix Plant",163));
                newRes.Add( new DrareRel.ResComposition("164","101105606","CBP-SP70","107105101","Direct",1,1,1,"Concrete Batch Mix Plant",164));
                newRes.Add( new DrareRel.ResComposition("165","101105606","CBP-SP70","107102110","Direct",1,1,1,"Concrete Batch Mix Plant",165));
                // 104109101 at 0.055 appears under every CBP-SP70 code except 101105505, where the
                // same line sits apart at id 644. This line is tagged like the plant rows around
                // it.
                newRes.Add( new DrareRel.ResComposition("166","101105606","CBP-SP70","104109101","Default",0.055,1,1,"Concrete Batch Mix Plant",166));
                newRes.Add( new DrareRel.ResComposition("167","101105606","CBP-SP70","101102107","Direct",0.508,1,1,"-",167));
                newRes.Add( new DrareRel.ResComposition("168","101105606","CBP-SP70","101119137","Direct",159,1,1,"-",168));
                // 101106101 is 3.33 here and under 101105505 and 101105707. 101105202, 101105303
                // and 101105404 use 2.61, 2.56 and 3.06.
                newRes.Add( new DrareRel.ResComposition("169","101105606","CBP-SP70","101106101","Direct",3.33,1,1,"-",169));
                // 101102104 and 101102103 are themselves first pairs with their own rows, at ids
                // 139–145 and in the 101102103 rows. These lines therefore link the CBP-SP70
                // groups onward to those groups.
                newRes.Add( new DrareRel.ResComposition("170","101105606","CBP-SP70","101102104","Default",0.485,1,1,"-",170));
                newRes.Add( new DrareRel.ResComposition("171","101105606","CBP-SP70","101102103","Default",0.73,1,1,"-",171));
                newRes.Add( new DrareRel.ResComposition("172","101105606","CBP-SP70","105101101","Default",3,1,1,"-",172));
                // 203101104 has the same five-line shape as its neighbours, but its CBP-SP70 line
                // names 101105505 where 203101103 and 203101109 name 101105202.
                newRes.Add( new DrareRel.ResComposition("173","203101104","Default","105101101","Default",0.4614,1,1,"-",173));
                newRes.Add( new DrareRel.ResComposition("174","203101104","Default","101105505","CBP-SP70",1,1,1,"-",174));
                newRes.Add( new DrareRel.ResComposition("175","203101104","Default","106161101","Direct",1,1,1,"-",175));
                newRes.Add( new DrareRel.ResComposition("176","203101104","Default","106161102","Direct",1,1,1,"-",176));
                newRes.Add( new DrareRel.ResComposition("177","203101104","Default","106161103","Direct",1,1,1,"-",177));
                newRes.Add( new DrareRel.ResComposition("178","203101109","Default","105101101","Default",0.4614,1,1,"-",178));
                newRes.Add( new DrareRel.ResComposition("179","203101109","Default","101105202","CBP-SP70",1,1,1,"-",179));
                newRes.Add( new DrareRel.ResComposition("180","203101109","Default","106161101","Direct",1,1,1,"-",180));
                newRes.Add( new DrareRel.ResComposition("181","203101109","Default","106161102","Direct",1,1,1,"-",181));
                newRes.Add( new DrareRel.ResComposition("182","203101109","Default","106161103","Direct",1,1,1,"-",182));
                // The rows for 203101101 are ids 183–188 here and id 200 further down. Together
                // they match 201101101 and 202101101 in second pairs and numbers.
                newRes.Add( new DrareRel.ResComposition("183","203101101","Default","104101506","EX 200- 40",0.02,1,1,"",183));
                newRes.Add( new DrareRel.ResComposition("184","203101101","Default","105101101","Default",0.5,1.6,1,"-",184));
                newRes.Add( new DrareRel.ResComposition("185","203101101","Default","103101101","Direct",0.004,1,1,"-",185));
                newRes.Add( new DrareRel.ResComposition("186","203101101","Default","104104101","VR-DD 3364",0.008,1,1,"-",186));
                newRes.Add( new DrareRel.ResComposition("187","203101101","Default","101119137","Direct",20,1,1,"-",187));
                newRes.Add( new DrareRel.ResComposition("188","203101101","Default","104103101","WT-2516",0.004,1,1,"-",188));
                // These five rows and id 34 make up group 202101112, which repeats the 202102112
                // pattern of 0.3 and 0.036 second numbers.
                newRes.Add( new DrareRel.ResComposition("189","202101112","Default","101120119","Default",1,0.036,1,"-",189));
                newRes.Add( new DrareRel.ResComposition("190","202101112","Default","103101106","Direct",1,0.036,1,"-",190));
                newRes.Add( new DrareRel.ResComposition("191","202101112","Default","101113123","Direct",1,1,1,"-",191));
                newRes.Add( new DrareRel.ResComposition("192","202101112","Default","101113124","Direct",1,1,1,"-",192));
                newRes.Add( new DrareRel.ResComposition("193","202101112","Default","101105707","CBP-SP70",0,0.3,1,"-",193));
                newRes.Add( new DrareRel.ResComposition("194","203101111","Default","105101101","Default",0.4614,0.3,1,"-",194));
                newRes.Add( new DrareRel.ResComposition("195","203101111","Default","101120119","Default",1,0.036,1,"-",195));
                newRes.Add( new DrareRel.ResComposition("196","203101111","Default","103101106","Direct",1,0.036,1,"-",196));
                newRes.Add( new DrareRel.ResComposition("197","203101111","Default","101113123","Direct",1,1,1,"-",197));
                newRes.Add( new DrareRel.ResComposition("198","203101111","Default","101113124","Direct",1,1,1,"-",198));
                newRes.Add( new DrareRel.ResComposition("199","203101111","Default","101105707","CBP-SP70",0,0.3,1,"-",199));
                // This completes group 203101101, whose other rows are at ids 183–188.
                newRes.Add( new DrareRel.ResComposition("200","203101101","Default","103101102","Direct",0.002,1,1,"-",200));
                // DG 40 under 104106607 has three rows: 101121101 at 7, and two Direct codes at 1.
                newRes.Add( new DrareRel.ResComposition("201","104106607","DG 40","101121101","Direct",7,1,1,"-",201));
                newRes.Add( new DrareRel.ResComposition("202","104106607","DG 40","107105103","Direct",1,1,1,"-",202));
                newRes.Add( new DrareRel.ResComposition("203","104106607","DG 40","107102114","Direct",1,1,1,"-",203));
                // 201101108 pairs 101120119/Default with 103101106/Direct, both at 1. The same two
                // rows recur under 202101115, 202102115 and 203101116.
                newRes.Add( new DrareRel.ResComposition("204","201101108","Default","101120119","Default",1,1,1,"-",204));
                newRes.Add( new DrareRel.ResComposition("205","201101108","Default","103101106","Direct",1,1,1,"-",205));
                newRes.Add( new DrareRel.ResComposition("206","203101106","Default","105101101","Default",0.4614,1,1,"-",206));
                newRes.Add( new DrareRel.ResComposition("207","203101106","Default","106161101","Direct",1,1,1,"-",207));
                newRes.Add( new DrareRel.ResComposition("208","203101106","Default","106161102","Direct",1,1,1,"-",208));
                newRes.Add( new DrareRel.ResComposition("209","203101106","Default","106161103","Direct",1,1,1,"-",209));
                newRes.Add( new DrareRel.ResComposition("210","203101106","Default","101105606","CBP-SP70",1,1,1,"-",210));
                // These are the rows for 104104101/VR-DD 3364, the pair named by many groups above
                // and below: 101121101 at 9 and 107102145 at 1.
                newRes.Add( new DrareRel.ResComposition("211","104104101","VR-DD 3364","101121101","Direct",9,1,1,"-",211));
                newRes.Add( new DrareRel.ResComposition("212","104104101","VR-DD 3364","107102145","Direct",1,1,1,"-",212));
                // These two rows finish group 202101104, which began at ids 151–153.
                newRes.Add( new DrareRel.ResComposition("213","202101104","Default","106161102","Direct",1,1,1,"-",213));
                newRes.Add( new DrareRel.ResComposition("214","202101104","Default","106161103","Direct",1,1,1,"-",214));
                newRes.Add( new DrareRel.ResComposition("215","202101105","Default","105101101","Default",0.4614,1,1,"-",215));
                newRes.Add( new DrareRel.ResComposition("216","202101105","Default","106161101","Direct",1,1,1,"-",216));
                newRes.Add( new DrareRel.ResComposition("217","202101105","Default","106161102","Direct",1,1,1,"-",217));
                newRes.Add( new DrareRel.ResComposition("218","202101105","Default","106161103","Direct",1,1,1,"-",218));
                newRes.Add( new DrareRel.ResComposition("219","202101105","Default","101105505","CBP-SP70",1,1,1,"-",219));
                // The rows for 101105707/CBP-SP70 are ids 220–231, all together. The only other
                // CBP-SP70 code kept in one block is 101105303.
                newRes.Add( new DrareRel.ResComposition("220","101105707","CBP-SP70","101119137","Direct",160,1,1,"-",220));
                newRes.Add( new DrareRel.ResComposition("221","101105707","CBP-SP70","101106101","Direct",3.33,1,1,"-",221));
                newRes.Add( new DrareRel.ResComposition("222","101105707","CBP-SP70","101102104","Default",0.485,1,1,"-",222));
                newRes.Add( new DrareRel.ResComposition("223","101105707","CBP-SP70","101102103","Default",0.73,1,1,"-",223));
                newRes.Add( new DrareRel.ResComposition("224","101105707","CBP-SP70","104106607","EG 125",0.0476,1,1,"Concrete Batch Mix Plant",224));
                newRes.Add( new DrareRel.ResComposition("225","101105707","CBP-SP70","107104104","Direct",0.002,1,1,"Concrete Batch Mix Plant",225));
                newRes.Add( new DrareRel.ResComposition("226","101105707","CBP-SP70","107105101","Direct",1,1,1,"Concrete Batch Mix Plant",226));
                newRes.Add( new DrareRel.ResComposition("227","101105707","CBP-SP70","107102110","Direct",1,1,1,"Concrete Batch Mix Plant",227));
                newRes.Add( new DrareRel.ResComposition("228","101105707","CBP-SP70","104109101","Default",0.055,1,1,"Concrete Batch Mix Plant",228));
                newRes.Add( new DrareRel.ResComposition("229","101105707","CBP-SP70","101103101","Direct",400,1,1,"-",229));
                newRes.Add( new DrareRel.ResComposition("230","101105707","CBP-SP70","101102107","Direct",0.508,1,1,"-",230));
                newRes.Add( new DrareRel.ResComposition("231","101105707","CBP-SP70","105101101","Default",3,1,1,"-",231));
                // Ids jump from 231 to 237 here, so from this row on a row's list position no
                // longer equals its id. The id arguments, not the position, identify each row.
                newRes.Add( new DrareRel.ResComposition("237","202101113","Default","104103101","WT-2516",0.00714,1,1,"-",237));
                newRes.Add( new DrareRel.ResComposition("238","202101113","Default","107104114","Direct",0.0167,1,1,"-",238));
                newRes.Add( new DrareRel.ResComposition("239","202101113","Default","104105101","GR-120K2",0.0143,1,1,"-",239));
                newRes.Add( new DrareRel.ResComposition("240","202101113","Default","105101101","Default",13.77,2.28,1,"-",240));
                newRes.Add( new DrareRel.ResComposition("241","202101113","Default","101102120","Default",1,2.28,1,"-",241));
                newRes.Add( new DrareRel.ResComposition("242","202101113","Default","103101102","Direct",0.00125,1,1,"-",242));
                newRes.Add( new DrareRel.ResComposition("243","202101113","Default","103101101","Direct",0.0025,1,1,"-",243));
                newRes.Add( new DrareRel.ResComposition("244","202101113","Default","104104101","VR-DD 3364",0.0125,1,1,"-",244));
                newRes.Add( new DrareRel.ResComposition("245","202101113","Default","101119137","Direct",60,1,1,"-",245));
                newRes.Add( new DrareRel.ResComposition("246","202101101","Default","103101102","Direct",0.002,1,1,"-",246));
                newRes.Add( new DrareRel.ResComposition("247","202101101","Default","103101101","Direct",0.004,1,1,"-",247));
                newRes.Add( new DrareRel.ResComposition("248","202101101","Default","104104101","VR-DD 3364",0.008,1,1,"-",248));
                newRes.Add( new DrareRel.ResComposition("249","202101101","Default","101119137","Direct",20,1,1,"-",249));
                newRes.Add( new DrareRel.ResComposition("250","202101101","Default","104103101","WT-2516",0.004,1,1,"-",250));
                newRes.Add( new DrareRel.ResComposition("251","202101101","Default","105101101","Default",0.5,1.6,1,"-",251));
                newRes.Add( new DrareRel.ResComposition("252","202101101","Default","104101506","EX 200- 40",0.02,1,1,"",252));
                // 202101109 is a single-row group with 106161109, matching 202102109 at id 27 and
                // 203101108 at id 267.
                newRes.Add( new DrareRel.ResComposition("253","202101109","Default","106161109","Direct",1,1,1,"-",253));
                newRes.Add( new DrareRel.ResComposition("254","202101103","Default","105101101","Default",0.4614,1,1,"-",254));
                newRes.Add( new DrareRel.ResComposition("255","202101103","Default","106161101","Direct",1,1,1,"-",255));
                newRes.Add( new DrareRel.ResComposition("256","202101103","Default","106161102","Direct",1,1,1,"-",256));
                newRes.Add( new DrareRel.ResComposition("257","202101103","Default","106161103","Direct",1,1,1,"-",257));
                newRes.Add( new DrareRel.ResComposition("258","202101103","Default","101105606","CBP-SP70",1,1,1,"-",258));
                // 106161104 forms a single-row group under 202101116 here, and under 203101122,
                // 201101112 and 202102116.
                newRes.Add( new DrareRel.ResComposition("259","202101116","Default","106161104","Direct",1,1,1,"-",259));
                newRes.Add( new DrareRel.ResComposition("260","202101115","Default","101120119","Default",1,1,1,"-",260));
                newRes.Add( new DrareRel.ResComposition("261","202101115","Default","103101106","Direct",1,1,1,"-",261));
                newRes.Add( new DrareRel.ResComposition("262","202101108","Default","105101101","Default",0.4614,1,1,"-",262));
                newRes.Add( new DrareRel.ResComposition("263","202101108","Default","106161101","Direct",1,1,1,"-",263));
                newRes.Add( new DrareRel.ResComposition("264","202101108","Default","106161102","Direct",1,1,1,"-",264));
                newRes.Add( new DrareRel.ResComposition("265","202101108","Default","106161103","Direct",1,1,1,"-",265));
                newRes.Add( new DrareRel.ResComposition("266","202101108","Default","101105606","CBP-SP70",1,1,1,"-",266));
                newRes.Add( new DrareRel.ResComposition("267","203101108","Default","106161109","Direct",1,1,1,"-",267));
                // 202102111 has the usual five-line shape with 101105505 as its CBP-SP70 code.
                newRes.Add( new DrareRel.ResComposition("268","202102111","Default","105101101","Default",0.4614,1,1,"-",268));
                newRes.Add( new DrareRel.ResComposition("269","202102111","Default","106161101","Direct",1,1,1,"-",269));
                newRes.Add( new DrareRel.ResComposition("270","202102111","Default","106161102","Direct",1,1,1,"-",270));
                newRes.Add( new DrareRel.ResComposition("271","202102111","Default","106161103","Direct",1,1,1,"-",271));
                newRes.Add( new DrareRel.ResComposition("272","202102111","Default","101105505","CBP-SP70",1,1,1,"-",272));
                newRes.Add( new DrareRel.ResComposition("273","202102115","Default","101120119","Default",1,1,1,"-",273));
                newRes.Add( new DrareRel.ResComposition("274","202102115","Default","103101106","Direct",1,1,1,"-",274));
                // The rows for 101102103 are split across ids 275–277, 377–379 and 388. Together
                // they give the seven lines described at id 113.
                newRes.Add( new DrareRel.ResComposition("275","101102103","Default","107104112","Direct",1,1.05,1,"-",275));
                newRes.Add( new DrareRel.ResComposition("276","101102103","Default","107104110","Direct",1,1.05,1,"-",276));
                newRes.Add( new DrareRel.ResComposition("277","101102103","Default","106105104","Direct",1,1.05,1,"-",277));
                // 105101109/Default has the same two rows and values as 105101103. It is the
                // second pair of id 358.
                newRes.Add( new DrareRel.ResComposition("278","105101109","Default","107102103","Direct",0.00514,1,1,"-",278));
                newRes.Add( new DrareRel.ResComposition("279","105101109","Default","101121101","Direct",0.032,1,1,"-",279));
                // 107108101/Default has three Direct rows at 1. 107108102 (ids 548–551) has four.
                // Both are named as second pairs in the 101102xxx and 101104xxx groups.
                newRes.Add( new DrareRel.ResComposition("280","107108101","Default","107107101","Direct",1,1,1,"-",280));
                newRes.Add( new DrareRel.ResComposition("281","107108101","Default","107106101","Direct",1,1,1,"-",281));
                newRes.Add( new DrareRel.ResComposition("282","107108101","Default","107104109","Direct",1,1,1,"-",282));
                // The first code is "-" here and at ids 496–498, 572–573 and 580–583. All of these
                // rows share the label Default, so grouping by first pair puts them together. For
                // example, 105101101 then appears twice, at 0.4614 with second numbers 1 and 0.2.
                newRes.Add( new DrareRel.ResComposition("283","-","Default","105101101","Default",0.4614,1,1,"-",283));
                // Code 104104202 has two labels: PTR-PT220 (ids 284–285) and PTR-GRW15 (ids
                // 286–287). Id 39 names PTR-GRW15.
                newRes.Add( new DrareRel.ResComposition("284","104104202","PTR-PT220","101121101","Direct",8,1,1,"-",284));
                newRes.Add( new DrareRel.ResComposition("285","104104202","PTR-PT220","107102139","Direct",1,1,1,"-",285));
                newRes.Add( new DrareRel.ResComposition("286","104104202","PTR-GRW15","101121101","Direct",10,1,1,"-",286));
                newRes.Add( new DrareRel.ResComposition("287","104104202","PTR-GRW15","107102138","Direct",1,1,1,"-",287));
                // 111101101 names 104117112/Dozer 140HP at 0.002 and 104102911/Default at 0.0009.
                // Their rows are at ids 436 and 571, and 576–577.
                newRes.Add( new DrareRel.ResComposition("288","111101101","Default","104117112","Dozer 140HP",0.002,1,1,"-",288));
                newRes.Add( new DrareRel.ResComposition("289","111101101","Default","104102911","Default",0.0009,1,1,"-",289));
                // 202102101 closely follows 111102101. Its VR-DD 3364 line is 0.008 against 0.005,
                // its EX 200- 40 line is 0.02 against 0.0167, and it has no 107104114 line.
                newRes.Add( new DrareRel.ResComposition("290","202102101","Default","105101101","Default",0.5,1.6,1,"-",290));
                newRes.Add( new DrareRel.ResComposition("291","202102101","Default","103101102","Direct",0.002,1,1,"-",291));
                newRes.Add( new DrareRel.ResComposition("292","202102101","Default","103101101","Direct",0.004,1,1,"-",292));
                newRes.Add( new DrareRel.ResComposition("293","202102101","Default","104104101","VR-DD 3364",0.008,1,1,"-",293));
                newRes.Add( new DrareRel.ResComposition("294","202102101","Default","101119137","Direct",20,1,1,"-",294));
                newRes.Add( new DrareRel.ResComposition("295","202102101","Default","104103101","WT-2516",0.004,1,1,"-",295));
                newRes.Add( new DrareRel.ResComposition("296","202102101","Default","104101506","EX 200- 40",0.02,1,1,"",296));
                newRes.Add( new DrareRel.ResComposition("297","201101107","Default","101119123","Direct",1,1,1,"-",297));
                // 202101111 adds two lines to the five-line shape: 103101106 at 0.08 with a third
                // number of 1.02, and 101120119 at 0.08. 203101110 (ids 311–317) holds the same
                // seven rows.
                newRes.Add( new DrareRel.ResComposition("298","202101111","Default","105101101","Default",0.4614,1,1,"-",298));
                newRes.Add( new DrareRel.ResComposition("299","202101111","Default","103101106","Direct",0.08,1,1.02,"-",299));
                newRes.Add( new DrareRel.ResComposition("300","202101111","Default","106161101","Direct",1,1,1,"-",300));
                newRes.Add( new DrareRel.ResComposition("301","202101111","Default","106161102","Direct",1,1,1,"-",301));
                newRes.Add( new DrareRel.ResComposition("302","202101111","Default","106161103","Direct",1,1,1,"-",302));
                newRes.Add( new DrareRel.ResComposition("303","202101111","Default","101105505","CBP-SP70",1,1,1,"-",303));
                newRes.Add( new DrareRel.ResComposition("304","202101111","Default","101120119","Default",0.08,1,1,"-",304));
                // A single-row group with 106161112, the same lone line as 202102106 at id 26.
                newRes.Add( new DrareRel.ResComposition("305","202101106","Default","106161112","Direct",1,1,1,"-",305));
                newRes.Add( new DrareRel.ResComposition("306","202101107","Default","105101101","Default",0.4614,1,1,"-",306));
                newRes.Add( new DrareRel.ResComposition("307","202101107","Default","101105606","CBP-SP70",1,1,1,"-",307));
                newRes.Add( new DrareRel.ResComposition("308","202101107","Default","106161101","Direct",1,1,1,"-",308));
                newRes.Add( new DrareRel.ResComposition("309","202101107","Default","106161102","Direct",1,1,1,"-",309));
                newRes.Add( new DrareRel.ResComposition("310","202101107","Default","106161103","Direct",1,1,1,"-",310));
                // 203101110 repeats group 202101111's seven rows exactly, including the 1.02 third
                // number on its 103101106 line at id 317.
                newRes.Add( new DrareRel.ResComposition("311","203101110","Default","105101101","Default",0.4614,1,1,"-",311));
                newRes.Add( new DrareRel.ResComposition("312","203101110","Default","106161101","Direct",1,1,1,"-",312));
                newRes.Add( new DrareRel.ResComposition("313","203101110","Default","106161102","Direct",1,1,1,"-",313));
                newRes.Add( new DrareRel.ResComposition("314","203101110","Default","106161103","Direct",1,1,1,"-",314));
                newRes.Add( new DrareRel.ResComposition("315","203101110","Default","101105505","CBP-SP70",1,1,1,"-",315));
                newRes.Add( new DrareRel.ResComposition("316","203101110","Default","101120119","Default",0.08,1,1,"-",316));
                newRes.Add( new DrareRel.ResComposition("317","203101110","Default","103101106","Direct",0.08,1,1.02,"-",317));
                // 202101102 follows the five-line shape with 101105202 as its CBP-SP70 code.
                newRes.Add( new DrareRel.ResComposition("318","202101102","Default","105101101","Default",0.4614,1,1,"-",318));
                newRes.Add( new DrareRel.ResComposition("319","202101102","Default","101105202","CBP-SP70",1,1,1,"-",319));
                newRes.Add( new DrareRel.ResComposition("320","202101102","Default","106161101","Direct",1,1,1,"-",320));
                newRes.Add( new DrareRel.ResComposition("321","202101102","Default","106161102","Direct",1,1,1,"-",321));
                newRes.Add( new DrareRel.ResComposition("322","202101102","Default","106161103","Direct",1,1,1,"-",322));
                // The rows for 101102121 are ids 323–330 and 368–371. The same second code
                // 104106607 appears twice in this group, once as DG 110 tagged "Plant To Site" and
                // once as DG 750, so the code alone is not unique within a group.
                newRes.Add( new DrareRel.ResComposition("323","101102121","Default","107108101","Default",1,1.05,1,"-",323));
                newRes.Add( new DrareRel.ResComposition("324","101102121","Default","104106607","DG 110",0.00625,1.05,1,"Plant To Site",324));
                newRes.Add( new DrareRel.ResComposition("325","101102121","Default","104106607","DG 750",0.00625,1.05,1,"-",325));
                newRes.Add( new DrareRel.ResComposition("326","101102121","Default","107104111","Direct",1,1.05,1,"-",326));
                newRes.Add( new DrareRel.ResComposition("327","101102121","Default","107104112","Direct",1,1.05,1,"-",327));
                newRes.Add( new DrareRel.ResComposition("328","101102121","Default","107104110","Direct",1,1.05,1,"-",328));
                newRes.Add( new DrareRel.ResComposition("329","101102121","Default","106105104","Direct",1,1.05,1,"-",329));
                // 107102109 is 0.0111 here, while id 101 under 101120143 uses 0.01111 with a third
                // number of 1.01.
                newRes.Add( new DrareRel.ResComposition("330","101102121","Default","107102109","Direct",0.0111,1,1,"-",330));
                // 201101103 follows the five-line shape and names 101105202 as its CBP-SP70 code.
                newRes.Add( new DrareRel.ResComposition("331","201101103","Default","101105202","CBP-SP70",1,1,1,"-",331));
                newRes.Add( new DrareRel.ResComposition("332","201101103","Default","106161101","Direct",1,1,1,"-",332));
                newRes.Add( new DrareRel.ResComposition("333","201101103","Default","106161102","Direct",1,1,1,"-",333));
                newRes.Add( new DrareRel.ResComposition("334","201101103","Default","106161103","Direct",1,1,1,"-",334));
                newRes.Add( new DrareRel.ResComposition("335","201101103","Default","105101101","Default",0.4614,1,1,"-",335));
                // 101102120's Default lines carry fractions. Ids 336–339 give 0.2 + 0.2 + 0.3 +
                // 0.1, and id 561 adds 0.2, for a total of 1.0. 101102121 (ids 368–371) gives 0.32
                // + 0.18 + 0.2 + 0.3 = 1.0.
                newRes.Add( new DrareRel.ResComposition("336","101102120","Default","101102104","Default",0.2,1,1,"",336));
                newRes.Add( new DrareRel.ResComposition("337","101102120","Default","101102103","Default",0.2,1,1,"",337));
                newRes.Add( new DrareRel.ResComposition("338","101102120","Default","101102122","Default",0.3,1,1,"",338));
                newRes.Add( new DrareRel.ResComposition("339","101102120","Default","101102107","Default",0.1,1,1,"",339));
                // The rows for 202102102 are split between ids 340–341 and 402–404. Together they
                // give the five-line shape.
                newRes.Add( new DrareRel.ResComposition("340","202102102","Default","105101101","Default",0.4614,1,1,"-",340));
                newRes.Add( new DrareRel.ResComposition("341","202102102","Default","101105202","CBP-SP70",1,1,1,"-",341));
                // The rows for 111103102 are split between ids 342–343 and 347–355. This group
                // names EX PC200 where its neighbours name EX 200 labels.
                newRes.Add( new DrareRel.ResComposition("342","111103102","Default","107104114","Direct",0.02,1,1,"-",342));
                newRes.Add( new DrareRel.ResComposition("343","111103102","Default","107104115","Direct",1,1,1,"-",343));
                // The rows for 111104102 are ids 344–346, 462 and 469–471. Id 469 names
                // 101120143/Default at 2.422, linking to group 101120143 (ids 101–107).
                newRes.Add( new DrareRel.ResComposition("344","111104102","Default","104107101","SP-4360IR",0.02,1,1,"",344));
                newRes.Add( new DrareRel.ResComposition("345","111104102","Default","103101102","Direct",0.00125,1,1,"-",345));
                newRes.Add( new DrareRel.ResComposition("346","111104102","Default","103101101","Direct",0.0025,1,1,"-",346));
                newRes.Add( new DrareRel.ResComposition("347","111103102","Default","105101101","Default",5,1.6,1,"-",347));
                // EX PC200 is the one row pointing at the EX PC200 label, whose own rows are ids
                // 424–426.
                newRes.Add( new DrareRel.ResComposition("348","111103102","Default","104101506","EX PC200",0.0143,1,1,"-",348));
                newRes.Add( new DrareRel.ResComposition("349","111103102","Default","101102119","Direct",1,1,1,"-",349));
                newRes.Add( new DrareRel.ResComposition("350","111103102","Default","104105101","GR-120K2",0.0125,1,1,"",350));
                newRes.Add( new DrareRel.ResComposition("351","111103102","Default","103101102","Direct",0.001,1,1,"-",351));
                newRes.Add( new DrareRel.ResComposition("352","111103102","Default","103101101","Direct",0.008,1,1,"-",352));
                newRes.Add( new DrareRel.ResComposition("353","111103102","Default","104104101","VR-DD 3364",0.0125,1,1,"-",353));
                newRes.Add( new DrareRel.ResComposition("354","111103102","Default","101119137","Direct",60,1,1,"-",354));
                newRes.Add( new DrareRel.ResComposition("355","111103102","Default","104103101","WT-2516",0.0071,1,1,"-",355));
                // 111105103 uses 2.4 as the second number on its 106103101, 105101109 and
                // 107104114 lines. The similar group 111105105 uses 2.45.
                newRes.Add( new DrareRel.ResComposition("356","111105103","Default","106103101","Direct",1,2.4,1,"-",356));
                newRes.Add( new DrareRel.ResComposition("357","111105103","Default","104104101","VR-DD 3364",0.025,1,1,"",357));
                newRes.Add( new DrareRel.ResComposition("358","111105103","Default","105101109","Default",12.1,2.4,1,"-",358));
                newRes.Add( new DrareRel.ResComposition("359","111105103","Default","107104114","Direct",0.0069,2.4,1,"-",359));
                newRes.Add( new DrareRel.ResComposition("360","111105103","Default","101104106","Default",2.53,1,1,"",360));
                newRes.Add( new DrareRel.ResComposition("361","111105103","Default","104107101","SP-4360IR",0.02,1,1,"",361));
                // The rows for 101102107 are ids 362–367 and 389. Its 101102114 line is 1.1, while
                // the other groups of this shape use 1.25.
                newRes.Add( new DrareRel.ResComposition("362","101102107","Default","107104110","Direct",1,1.05,1,"-",362));
                newRes.Add( new DrareRel.ResComposition("363","101102107","Default","106105104","Direct",1,1.05,1,"-",363));
                newRes.Add( new DrareRel.ResComposition("364","101102107","Default","107108101","Default",1,1.05,1,"-",364));
                newRes.Add( new DrareRel.ResComposition("365","101102107","Default","104106607","DG 750",0.00625,1.05,1,"-",365));
                newRes.Add( new DrareRel.ResComposition("366","101102107","Default","107104111","Direct",1,1.05,1,"-",366));
                newRes.Add( new DrareRel.ResComposition("367","101102107","Default","107104112","Direct",1,1.05,1,"-",367));
                // These four Default lines are 101102121's fractional rows. They total 0.32 + 0.18
                // + 0.2 + 0.3 = 1.0.
                newRes.Add( new DrareRel.ResComposition("368","101102121","Default","101102122","Default",0.32,1,1,"",368));
                newRes.Add( new DrareRel.ResComposition("369","101102121","Default","101102104","Default",0.18,1,1,"",369));
                newRes.Add( new DrareRel.ResComposition("370","101102121","Default","101102103","Default",0.2,1,1,"",370));
                newRes.Add( new DrareRel.ResComposition("371","101102121","Default","101102107","Default",0.3,1,1,"",371));
                // These two rows finish 111105105, whose other rows are ids 36–40.
                newRes.Add( new DrareRel.ResComposition("372","111105105","Default","106104101","Direct",1,2.45,1,"-",372));
                newRes.Add( new DrareRel.ResComposition("373","111105105","Default","107104114","Direct",0.00694,2.45,1,"-",373));
                // These three rows carry the same codes, numbers and tags as EX 200- 50 at ids
                // 65–67, under the label EX 200- 60.
                newRes.Add( new DrareRel.ResComposition("374","104101506","EX 200- 60","107102132","Direct",1,1,1,"-",374));
                newRes.Add( new DrareRel.ResComposition("375","104101506","EX 200- 60","101121101","Direct",13,1,1,"",375));
                newRes.Add( new DrareRel.ResComposition("376","104101506","EX 200- 60","101121102","Direct",0.3,1,1,"",376));
                newRes.Add( new DrareRel.ResComposition("377","101102103","Default","107108101","Default",1,1.05,1,"-",377));
                newRes.Add( new DrareRel.ResComposition("378","101102103","Default","104106607","DG 750",0.00625,1.05,1,"-",378));
                newRes.Add( new DrareRel.ResComposition("379","101102103","Default","107104111","Direct",1,1.05,1,"-",379));
                // GR-120K2 uses 11.4 on its 101121101 line, against 10 for Grader 80 HP and 12 for
                // GR-845B.
                newRes.Add( new DrareRel.ResComposition("380","104105101","GR-120K2","101121101","Direct",11.4,1,1,"",380));
                newRes.Add( new DrareRel.ResComposition("381","104105101","GR-120K2","107102140","Direct",1,1,1,"-",381));
                newRes.Add( new DrareRel.ResComposition("382","104107101","SP-4360IR","101121101","Direct",12,1,1,"",382));
                newRes.Add( new DrareRel.ResComposition("383","104107101","SP-4360IR","107102142","Direct",1,1,1,"-",383));
                // 105101104 and 105101105 have identical rows: 0.00514 and 0.25, with the tag
                // empty on the second line.
                newRes.Add( new DrareRel.ResComposition("384","105101104","Default","107102103","Direct",0.00514,1,1,"-",384));
                newRes.Add( new DrareRel.ResComposition("385","105101104","Default","101121101","Direct",0.25,1,1,"",385));
                newRes.Add( new DrareRel.ResComposition("386","105101105","Default","107102103","Direct",0.00514,1,1,"-",386));
                newRes.Add( new DrareRel.ResComposition("387","105101105","Default","101121101","Direct",0.25,1,1,"",387));
                newRes.Add( new DrareRel.ResComposition("388","101102103","Default","101102114","Direct",1.25,1,1,"",388));
                newRes.Add( new DrareRel.ResComposition("389","101102107","Default","101102114","Direct",1.1,1,1,"",389));
                // The rows for 202102107 are split between ids 390–392 and 584–585. Together they
                // give the five-line shape with 101105606.
                newRes.Add( new DrareRel.ResComposition("390","202102107","Default","106161102","Direct",1,1,1,"-",390));
                newRes.Add( new DrareRel.ResComposition("391","202102107","Default","106161103","Direct",1,1,1,"-",391));
                newRes.Add( new DrareRel.ResComposition("392","202102107","Default","101105606","CBP-SP70",1,1,1,"-",392));
                newRes.Add( new DrareRel.ResComposition("393","202102108","Default","105101101","Default",0.4614,1,1,"-",393));
                newRes.Add( new DrareRel.ResComposition("394","202102108","Default","106161101","Direct",1,1,1,"-",394));
                newRes.Add( new DrareRel.ResComposition("395","202102108","Default","106161102","Direct",1,1,1,"-",395));
                newRes.Add( new DrareRel.ResComposition("396","202102108","Default","106161103","Direct",1,1,1,"-",396));
                newRes.Add( new DrareRel.ResComposition("397","202102108","Default","101105606","CBP-SP70",1,1,1,"-",397));
                // 101120119/Default has two Direct rows: 101119135 at 11, and 101112101 at 1000
                // with a third number of 1.02. This pair is named from many two-line and six-line
                // groups.
                newRes.Add( new DrareRel.ResComposition("398","101120119","Default","101119135","Direct",11,1,1,"-",398));
                newRes.Add( new DrareRel.ResComposition("399","101120119","Default","101112101","Direct",1000,1,1.02,"-",399));
                // The rows for 101105404/CBP-SP70 are split between ids 400–401 and 610–619.
                newRes.Add( new DrareRel.ResComposition("400","101105404","CBP-SP70","107102110","Direct",1,1,1,"Concrete Batch Mix Plant",400));
                newRes.Add( new DrareRel.ResComposition("401","101105404","CBP-SP70","104109101","Default",0.055,1,1,"Concrete Batch Mix Plant",401));
                newRes.Add( new DrareRel.ResComposition("402","202102102","Default","106161101","Direct",1,1,1,"-",402));
                newRes.Add( new DrareRel.ResComposition("403","202102102","Default","106161102","Direct",1,1,1,"-",403));
                newRes.Add( new DrareRel.ResComposition("404","202102102","Default","106161103","Direct",1,1,1,"-",404));
                // 101120127/Default has a single row at 2.8889. It is named at 1.25 by the
                // 201101110-style two-line groups.
                newRes.Add( new DrareRel.ResComposition("405","101120127","Default","101102115","Direct",2.8889,1,1,"-",405));
                newRes.Add( new DrareRel.ResComposition("406","101104106","Default","101102102","Default",0.3,1,1,"-",406));
                newRes.Add( new DrareRel.ResComposition("407","101104106","Default","107108102","Default",1,1,1,"Hot Mix Plant-DBM",407));
                // Sixteen 101122xxx codes each have one row naming 101105606 at 0.463032 with
                // label Direct. They are not in numeric order: 101122107 and 101122108 come last
                // (ids 422–423).
                newRes.Add( new DrareRel.ResComposition("408","101122101","Default","101105606","Direct",0.463032,1,1,"-",408));
                newRes.Add( new DrareRel.ResComposition("409","101122102","Default","101105606","Direct",0.463032,1,1,"-",409));
                newRes.Add( new DrareRel.ResComposition("410","101122103","Default","101105606","Direct",0.463032,1,1,"-",410));
                newRes.Add( new DrareRel.ResComposition("411","101122104","Default","101105606","Direct",0.463032,1,1,"-",411));
                newRes.Add( new DrareRel.ResComposition("412","101122105","Default","101105606","Direct",0.463032,1,1,"-",412));
                newRes.Add( new DrareRel.ResComposition("413","101122106","Default","101105606","Direct",0.463032,1,1,"-",413));
                newRes.Add( new DrareRel.ResComposition("414","101122109","Default","101105606","Direct",0.463032,1,1,"-",414));
                newRes.Add( new DrareRel.ResComposition("415","101122110","Default","101105606","Direct",0.463032,1,1,"-",415));
                newRes.Add( new DrareRel.ResComposition("416","101122111","Default","101105606","Direct",0.463032,1,1,"-",416));
                newRes.Add( new DrareRel.ResComposition("417","101122112","Default","101105606","Direct",0.463032,1,1,"-",417));
                newRes.Add( new DrareRel.ResComposition("418","101122113","Default","101105606","Direct",0.463032,1,1,"-",418));
                newRes.Add( new DrareRel.ResComposition("419","101122114","Default","101105606","Direct",0.463032,1,1,"-",419));
                newRes.Add( new DrareRel.ResComposition("420","101122115","Default","101105606","Direct",0.463032,1,1,"-",420));
                newRes.Add( new DrareRel.ResComposition("421","101122116","Default","101105606","Direct",0.463032,1,1,"-",421));
                newRes.Add( new DrareRel.ResComposition("422","101122107","Default","101105606","Direct",0.463032,1,1,"-",422));
                newRes.Add( new DrareRel.ResComposition("423","101122108","Default","101105606","Direct",0.463032,1,1,"-",423));
                // These are the rows for EX PC200 under 104101506. They follow the three-line EX
                // shape with its own first code 107102134.
                newRes.Add( new DrareRel.ResComposition("424","104101506","EX PC200","107102134","Direct",1,1,1,"-",424));
                newRes.Add( new DrareRel.ResComposition("425","104101506","EX PC200","101121101","Direct",13,1,1,"",425));
                newRes.Add( new DrareRel.ResComposition("426","104101506","EX PC200","101121102","Direct",0.3,1,1,"",426));
                // The rows for 101102122 are ids 427–433 together. They are the seven lines also
                // used by 101102102 and 101102104.
                newRes.Add( new DrareRel.ResComposition("427","101102122","Default","107104112","Direct",1,1.05,1,"-",427));
                newRes.Add( new DrareRel.ResComposition("428","101102122","Default","107104110","Direct",1,1.05,1,"-",428));
                newRes.Add( new DrareRel.ResComposition("429","101102122","Default","106105104","Direct",1,1.05,1,"-",429));
                newRes.Add( new DrareRel.ResComposition("430","101102122","Default","107108101","Default",1,1.05,1,"-",430));
                newRes.Add( new DrareRel.ResComposition("431","101102122","Default","104106607","DG 750",0.00625,1.05,1,"-",431));
                newRes.Add( new DrareRel.ResComposition("432","101102122","Default","107104111","Direct",1,1.05,1,"-",432));
                newRes.Add( new DrareRel.ResComposition("433","101102122","Default","101102114","Direct",1.25,1,1,"",433));
                newRes.Add( new DrareRel.ResComposition("434","201101109","Default","103101107","Direct",1,1,1,"-",434));
                newRes.Add( new DrareRel.ResComposition("435","201101109","Default","101120127","Default",1.25,1,1,"-",435));
                // The rows for 104117112/Dozer 140HP are id 436 and id 571, which carries 8.5 on
                // 101121101. Dozer 80 HP (ids 438–439) shares the code and uses 12.
                newRes.Add( new DrareRel.ResComposition("436","104117112","Dozer 140HP","107102161","Direct",1,1,1,"-",436));
                // The rows for 101102105 are ids 437, 456 and 481–485, spread across the list.
                newRes.Add( new DrareRel.ResComposition("437","101102105","Default","107104110","Direct",1,1.05,1,"-",437));
                newRes.Add( new DrareRel.ResComposition("438","104117112","Dozer 80 HP","101121101","Direct",12,1,1,"-",438));
                newRes.Add( new DrareRel.ResComposition("439","104117112","Dozer 80 HP","107102161","Direct",1,1,1,"-",439));
                // 105101102 has the same two rows as 105101103 and 105101109. It is the second
                // pair of id 106.
                newRes.Add( new DrareRel.ResComposition("440","105101102","Default","107102103","Direct",0.00514,1,1,"-",440));
                newRes.Add( new DrareRel.ResComposition("441","105101102","Default","101121101","Direct",0.032,1,1,"-",441));
                // Group 101104104 runs from here to id 454. Its four fractional Default/Direct
                // lines total 0.28 + 0.3 + 0.4 + 0.02 = 1.0. 101104106 has the same four values at
                // ids 406, 455, 606 and 609.
                newRes.Add( new DrareRel.ResComposition("442","101104104","Default","104106607","DG 500",0.01,1,1,"-",442));
                newRes.Add( new DrareRel.ResComposition("443","101104104","Default","107108102","Default",1,1,1,"-",443));
                newRes.Add( new DrareRel.ResComposition("444","101104104","Default","106105101","Direct",1,1,1,"-",444));
                newRes.Add( new DrareRel.ResComposition("445","101104104","Default","107104105","Direct",0.054,1,1,"-",445));
                newRes.Add( new DrareRel.ResComposition("446","101104104","Default","104109101","Default",0.006,1,1,"-",446));
                newRes.Add( new DrareRel.ResComposition("447","101104104","Default","105101101","Default",1,1,1,"-",447));
                newRes.Add( new DrareRel.ResComposition("448","101104104","Default","101102104","Default",0.28,1,1,"-",448));
                newRes.Add( new DrareRel.ResComposition("449","101104104","Default","101102102","Default",0.3,1,1,"-",449));
                newRes.Add( new DrareRel.ResComposition("450","101104104","Default","101102105","Default",0.4,1,1,"-",450));
                newRes.Add( new DrareRel.ResComposition("451","101104104","Default","101102106","Direct",0.02,1,1,"-",451));
                newRes.Add( new DrareRel.ResComposition("452","101104104","Default","101104102","Direct",0.054,1,1,"-",452));
                newRes.Add( new DrareRel.ResComposition("453","101104104","Default","101119144","Direct",0.54,1,1,"-",453));
                newRes.Add( new DrareRel.ResComposition("454","101104104","Default","101119143","Direct",6.5,1,1,"-",454));
                // This adds 101102105 at 0.4 to group 101104106, one of its four fractional lines.
                newRes.Add( new DrareRel.ResComposition("455","101104106","Default","101102105","Default",0.4,1,1,"-",455));
                newRes.Add( new DrareRel.ResComposition("456","101102105","Default","106105104","Direct",1,1.05,1,"-",456));
                newRes.Add( new DrareRel.ResComposition("457","203101119","Default","103101107","Direct",1,1,1,"-",457));
                newRes.Add( new DrareRel.ResComposition("458","203101119","Default","101120127","Default",1.25,1,1,"-",458));
                // The rows for 203101105 are ids 459–461, 463 and 464, with a 111104102 row (id
                // 462) between them. Rows of different first pairs can interleave.
                newRes.Add( new DrareRel.ResComposition("459","203101105","Default","105101101","Default",0.4614,1,1,"-",459));
                newRes.Add( new DrareRel.ResComposition("460","203101105","Default","106161101","Direct",1,1,1,"-",460));
                newRes.Add( new DrareRel.ResComposition("461","203101105","Default","106161102","Direct",1,1,1,"-",461));
                newRes.Add( new DrareRel.ResComposition("462","111104102","Default","104104101","VR-DD 3364",0.025,1,1,"",462));
                newRes.Add( new DrareRel.ResComposition("463","203101105","Default","106161103","Direct",1,1,1,"-",463));
                newRes.Add( new DrareRel.ResComposition("464","203101105","Default","101105606","CBP-SP70",1,1,1,"-",464));
                newRes.Add( new DrareRel.ResComposition("465","203101115","Default","101119123","Direct",1,1,1,"-",465));
                newRes.Add( new DrareRel.ResComposition("466","203101113","Default","101119119","Direct",1,1,1,"-",466));
                newRes.Add( new DrareRel.ResComposition("467","203101122","Default","106161104","Direct",1,1,1,"-",467));
                newRes.Add( new DrareRel.ResComposition("468","201101112","Default","106161104","Direct",1,1,1,"-",468));
                // The rows for 111104102 continue here. 105101103 at 13.1 with a second number of
                // 2.28 differs from the 13.77 used in the nine-line groups.
                newRes.Add( new DrareRel.ResComposition("469","111104102","Default","101120143","Default",2.422,1,1,"",469));
                newRes.Add( new DrareRel.ResComposition("470","111104102","Default","105101103","Default",13.1,2.28,1,"-",470));
                newRes.Add( new DrareRel.ResComposition("471","111104102","Default","107104114","Direct",0.0167,1,1,"-",471));
                // 202102113 holds the nine second pairs and numbers shared with 201101106 and the
                // other groups listed at id 82.
                newRes.Add( new DrareRel.ResComposition("472","202102113","Default","101102120","Default",1,2.28,1,"-",472));
                newRes.Add( new DrareRel.ResComposition("473","202102113","Default","103101102","Direct",0.00125,1,1,"-",473));
                newRes.Add( new DrareRel.ResComposition("474","202102113","Default","103101101","Direct",0.0025,1,1,"-",474));
                newRes.Add( new DrareRel.ResComposition("475","202102113","Default","104104101","VR-DD 3364",0.0125,1,1,"-",475));
                newRes.Add( new DrareRel.ResComposition("476","202102113","Default","101119137","Direct",60,1,1,"-",476));
                newRes.Add( new DrareRel.ResComposition("477","202102113","Default","104103101","WT-2516",0.00714,1,1,"-",477));
                newRes.Add( new DrareRel.ResComposition("478","202102113","Default","107104114","Direct",0.0167,1,1,"-",478));
                newRes.Add( new DrareRel.ResComposition("479","202102113","Default","104105101","GR-120K2",0.0143,1,1,"-",479));
                newRes.Add( new DrareRel.ResComposition("480","202102113","Default","105101101","Default",13.77,2.28,1,"-",480));
                newRes.Add( new DrareRel.ResComposition("481","101102105","Default","107108101","Default",1,1.05,1,"-",481));
                newRes.Add( new DrareRel.ResComposition("482","101102105","Default","104106607","DG 750",0.00625,1.05,1,"-",482));
                newRes.Add( new DrareRel.ResComposition("483","101102105","Default","107104111","Direct",1,1.05,1,"-",483));
                newRes.Add( new DrareRel.ResComposition("484","101102105","Default","107104112","Direct",1,1.05,1,"-",484));
                newRes.Add( new DrareRel.ResComposition("485","101102105","Default","101102114","Direct",1.25,1,1,"",485));
                // 202102105 and 202102103 both follow the five-line shape. The first names
                // 101105505 and the second names 101105606.
                newRes.Add( new DrareRel.ResComposition("486","202102105","Default","105101101","Default",0.4614,1,1,"-",486));
                newRes.Add( new DrareRel.ResComposition("487","202102105","Default","106161101","Direct",1,1,1,"-",487));
                newRes.Add( new DrareRel.ResComposition("488","202102105","Default","106161102","Direct",1,1,1,"-",488));
                newRes.Add( new DrareRel.ResComposition("489","202102105","Default","106161103","Direct",1,1,1,"-",489));
                newRes.Add( new DrareRel.ResComposition("490","202102105","Default","101105505","CBP-SP70",1,1,1,"-",490));
                newRes.Add( new DrareRel.ResComposition("491","202102103","Default","105101101","Default",0.4614,1,1,"-",491));
                newRes.Add( new DrareRel.ResComposition("492","202102103","Default","106161101","Direct",1,1,1,"-",492));
                newRes.Add( new DrareRel.ResComposition("493","202102103","Default","106161102","Direct",1,1,1,"-",493));
                newRes.Add( new DrareRel.ResComposition("494","202102103","Default","106161103","Direct",1,1,1,"-",494));
                newRes.Add( new DrareRel.ResComposition("495","202102103","Default","101105606","CBP-SP70",1,1,1,"-",495));
                // These "-" rows use 0.2 as the second number, while the "-" rows at ids 283 and
                // 580–583 use 1.
                newRes.Add( new DrareRel.ResComposition("496","-","Default","106161102","Direct",1,0.2,1,"-",496));
                newRes.Add( new DrareRel.ResComposition("497","-","Default","105101101","Default",0.4614,0.2,1,"-",497));
                newRes.Add( new DrareRel.ResComposition("498","-","Default","106161103","Direct",1,0.2,1,"-",498));
                // The rows for 111104101 are ids 499–504 and 558–560. The 101102120 line at id 559
                // is 2.43 with a second number of 1, unlike the nine-line groups.
                newRes.Add( new DrareRel.ResComposition("499","111104101","Default","103101101","Direct",0.0025,1,1,"-",499));
                newRes.Add( new DrareRel.ResComposition("500","111104101","Default","104104101","VR-DD 3364",0.02,1,1,"",500));
                newRes.Add( new DrareRel.ResComposition("501","111104101","Default","101119137","Direct",60,1,1,"-",501));
                newRes.Add( new DrareRel.ResComposition("502","111104101","Default","104103101","WT-2516",0.00714,1,1,"-",502));
                newRes.Add( new DrareRel.ResComposition("503","111104101","Default","107104114","Direct",0.0167,1,1,"-",503));
                newRes.Add( new DrareRel.ResComposition("504","111104101","Default","104105101","GR-120K2",0.0125,1,1,"",504));
                // 203101117 resembles 111103103. Its 101102119 line at id 514 is labelled Default,
                // while ids 19, 99 and 349 use Direct for the same code.
                newRes.Add( new DrareRel.ResComposition("505","203101117","Default","104105101","GR-120K2",0.0143,1,1,"-",505));
                newRes.Add( new DrareRel.ResComposition("506","203101117","Default","103101102","Direct",0.001,1,1,"-",506));
                newRes.Add( new DrareRel.ResComposition("507","203101117","Default","103101101","Direct",0.008,1,1,"-",507));
                newRes.Add( new DrareRel.ResComposition("508","203101117","Default","104104101","VR-DD 3364",0.0125,1,1,"-",508));
                newRes.Add( new DrareRel.ResComposition("509","203101117","Default","101119137","Direct",60,1,1,"-",509));
                newRes.Add( new DrareRel.ResComposition("510","203101117","Default","104103101","WT-2516",0.0071,1,1,"-",510));
                newRes.Add( new DrareRel.ResComposition("511","203101117","Default","107104114","Direct",0.02,1,1,"-",511));
                newRes.Add( new DrareRel.ResComposition("512","203101117","Default","107104115","Direct",1,1,1,"-",512));
                newRes.Add( new DrareRel.ResComposition("513","203101117","Default","105101101","Default",5,1.6,1,"-",513));
                newRes.Add( new DrareRel.ResComposition("514","203101117","Default","101102119","Default",1,1,1,"-",514));
                newRes.Add( new DrareRel.ResComposition("515","203101117","Default","104101506","EX 200- 50",0.02,1,1,"-",515));
                // WT-2516 has three rows, including 101119137 at 0 (id 518). WT-2518 and WT-2523
                // follow with 4 and 6.67 on 101121101.
                newRes.Add( new DrareRel.ResComposition("516","104103101","WT-2516","101121101","Direct",6,1,1,"-",516));
                newRes.Add( new DrareRel.ResComposition("517","104103101","WT-2516","107102135","Direct",1,1,1,"-",517));
                newRes.Add( new DrareRel.ResComposition("518","104103101","WT-2516","101119137","Direct",0,1,1,"-",518));
                newRes.Add( new DrareRel.ResComposition("519","104103101","WT-2518","101121101","Direct",4,1,1,"-",519));
                newRes.Add( new DrareRel.ResComposition("520","104103101","WT-2518","107102136","Direct",1,1,1,"-",520));
                newRes.Add( new DrareRel.ResComposition("521","104103101","WT-2523","101121101","Direct",6.67,1,1,"-",521));
                newRes.Add( new DrareRel.ResComposition("522","104103101","WT-2523","107102137","Direct",1,1,1,"-",522));
                newRes.Add( new DrareRel.ResComposition("523","203101114","Default","101102120","Default",1,2.28,1,"-",523));
                newRes.Add( new DrareRel.ResComposition("524","203101114","Default","103101102","Direct",0.00125,1,1,"-",524));
                newRes.Add( new DrareRel.ResComposition("525","203101114","Default","103101101","Direct",0.0025,1,1,"-",525));
                newRes.Add( new DrareRel.ResComposition("526","203101114","Default","104104101","VR-DD 3364",0.0125,1,1,"-",526));
                newRes.Add( new DrareRel.ResComposition("527","203101114","Default","101119137","Direct",60,1,1,"-",527));
                newRes.Add( new DrareRel.ResComposition("528","203101114","Default","104103101","WT-2516",0.00714,1,1,"-",528));
                newRes.Add( new DrareRel.ResComposition("529","203101114","Default","107104114","Direct",0.0167,1,1,"-",529));
                newRes.Add( new DrareRel.ResComposition("530","203101114","Default","104105101","GR-120K2",0.0143,1,1,"-",530));
                newRes.Add( new DrareRel.ResComposition("531","203101114","Default","105101101","Default",13.77,2.28,1,"-",531));
                newRes.Add( new DrareRel.ResComposition("532","203101121","Default","101102120","Default",1,2.28,1,"-",532));
                newRes.Add( new DrareRel.ResComposition("533","203101121","Default","103101102","Direct",0.00125,1,1,"-",533));
                newRes.Add( new DrareRel.ResComposition("534","203101121","Default","103101101","Direct",0.0025,1,1,"-",534));
                newRes.Add( new DrareRel.ResComposition("535","203101121","Default","104104101","VR-DD 3364",0.0125,1,1,"-",535));
                newRes.Add( new DrareRel.ResComposition("536","203101121","Default","101119137","Direct",60,1,1,"-",536));
                newRes.Add( new DrareRel.ResComposition("537","203101121","Default","104103101","WT-2516",0.00714,1,1,"-",537));
                newRes.Add( new DrareRel.ResComposition("538","203101121","Default","107104114","Direct",0.0167,1,1,"-",538));
                newRes.Add( new DrareRel.ResComposition("539","203101121","Default","104105101","GR-120K2",0.0143,1,1,"-",539));
                newRes.Add( new DrareRel.ResComposition("540","203101121","Default","105101101","Default",13.77,2.28,1,"-",540));
                // These lines finish 101102120's seven-line shape, including DG 110 tagged "Plant
                // To Site" and DG 750 under the same code 104106607.
                newRes.Add( new DrareRel.ResComposition("541","101102120","Default","107108101","Default",1,1.05,1,"-",541));
                newRes.Add( new DrareRel.ResComposition("542","101102120","Default","104106607","DG 110",0.00625,1.05,1,"Plant To Site",542));
                newRes.Add( new DrareRel.ResComposition("543","101102120","Default","104106607","DG 750",0.00625,1.05,1,"-",543));
                newRes.Add( new DrareRel.ResComposition("544","101102120","Default","107104111","Direct",1,1.05,1,"-",544));
                newRes.Add( new DrareRel.ResComposition("545","101102120","Default","107104112","Direct",1,1.05,1,"-",545));
                newRes.Add( new DrareRel.ResComposition("546","101102120","Default","107104110","Direct",1,1.05,1,"-",546));
                newRes.Add( new DrareRel.ResComposition("547","101102120","Default","106105104","Direct",1,1.05,1,"-",547));
                // 107108102/Default has four Direct rows at 1. It is named by 101104104 and
                // 101104106.
                newRes.Add( new DrareRel.ResComposition("548","107108102","Default","107106102","Direct",1,1,1,"-",548));
                newRes.Add( new DrareRel.ResComposition("549","107108102","Default","107105102","Direct",1,1,1,"-",549));
                newRes.Add( new DrareRel.ResComposition("550","107108102","Default","107107102","Direct",1,1,1,"-",550));
                newRes.Add( new DrareRel.ResComposition("551","107108102","Default","107104113","Direct",1,1,1,"-",551));
                newRes.Add( new DrareRel.ResComposition("552","201101105","Default","101119119","Direct",1,1,1,"-",552));
                // 101120137 follows the 202102112 pattern, but its 101105707 line keeps a second
                // number of 1 instead of 0.3 while still having 0 as the first number.
                newRes.Add( new DrareRel.ResComposition("553","101120137","Default","101120119","Default",1,0.036,1,"-",553));
                newRes.Add( new DrareRel.ResComposition("554","101120137","Default","103101106","Direct",1,0.036,1,"-",554));
                newRes.Add( new DrareRel.ResComposition("555","101120137","Default","101113123","Direct",1,1,1,"-",555));
                newRes.Add( new DrareRel.ResComposition("556","101120137","Default","101113124","Direct",1,1,1,"-",556));
                newRes.Add( new DrareRel.ResComposition("557","101120137","Default","101105707","CBP-SP70",0,1,1,"-",557));
                newRes.Add( new DrareRel.ResComposition("558","111104101","Default","105101101","Default",13.77,2.28,1,"-",558));
                newRes.Add( new DrareRel.ResComposition("559","111104101","Default","101102120","Default",2.43,1,1,"",559));
                newRes.Add( new DrareRel.ResComposition("560","111104101","Default","103101102","Direct",0.00125,1,1,"-",560));
                newRes.Add( new DrareRel.ResComposition("561","101102120","Default","101102105","Default",0.2,1,1,"",561));
                newRes.Add( new DrareRel.ResComposition("562","201101101","Default","103101102","Direct",0.002,1,1,"-",562));
                newRes.Add( new DrareRel.ResComposition("563","201101101","Default","103101101","Direct",0.004,1,1,"-",563));
                // 201101102 has two rows: 101120134/Default at 1, and 106161122/Direct.
                newRes.Add( new DrareRel.ResComposition("564","201101102","Default","101120134","Default",1,1,1,"-",564));
                newRes.Add( new DrareRel.ResComposition("565","201101102","Default","106161122","Direct",1,1,1,"-",565));
                newRes.Add( new DrareRel.ResComposition("566","201101101","Default","104104101","VR-DD 3364",0.008,1,1,"-",566));
                newRes.Add( new DrareRel.ResComposition("567","201101101","Default","101119137","Direct",20,1,1,"-",567));
                newRes.Add( new DrareRel.ResComposition("568","201101101","Default","104103101","WT-2516",0.004,1,1,"-",568));
                newRes.Add( new DrareRel.ResComposition("569","201101101","Default","105101101","Default",0.5,1.6,1,"-",569));
                newRes.Add( new DrareRel.ResComposition("570","201101101","Default","104101506","EX 200- 40",0.02,1,1,"",570));
                // This is the second row for 104117112/Dozer 140HP; the first is id 436.
                newRes.Add( new DrareRel.ResComposition("571","104117112","Dozer 140HP","101121101","Direct",8.5,1,1,"",571));
                newRes.Add( new DrareRel.ResComposition("572","-","Default","101105707","CBP-SP70",1,0.2,1,"-",572));
                newRes.Add( new DrareRel.ResComposition("573","-","Default","106161101","Direct",1,0.2,1,"-",573));
                newRes.Add( new DrareRel.ResComposition("574","202102114","Default","101119123","Direct",1,1,1,"-",574));
                newRes.Add( new DrareRel.ResComposition("575","202102116","Default","106161104","Direct",1,1,1,"-",575));
                // 104102911/Default has two rows, matching ids 0–1 except for the first code. It
                // is named by 111101101 at id 289.
                newRes.Add( new DrareRel.ResComposition("576","104102911","Default","107102103","Direct",1,1,1,"-",576));
                newRes.Add( new DrareRel.ResComposition("577","104102911","Default","101121101","Direct",7,1,1,"-",577));
                // 101102119/Default has two Direct rows. It is named at ids 19, 99, 349 and 514.
                newRes.Add( new DrareRel.ResComposition("578","101102119","Default","107104101","Direct",1,1,1,"-",578));
                newRes.Add( new DrareRel.ResComposition("579","101102119","Default","107104102","Direct",1,1,1,"-",579));
                // The four "-" rows here follow the five-line shape without their 105101101 line.
                // Under first pair "-"/Default they merge with ids 283, 496–498 and 572–573.
                newRes.Add( new DrareRel.ResComposition("580","-","Default","106161101","Direct",1,1,1,"-",580));
                newRes.Add( new DrareRel.ResComposition("581","-","Default","106161102","Direct",1,1,1,"-",581));
                newRes.Add( new DrareRel.ResComposition("582","-","Default","106161103","Direct",1,1,1,"-",582));
                newRes.Add( new DrareRel.ResComposition("583","-","Default","101105606","CBP-SP70",1,1,1,"-",583));
                newRes.Add( new DrareRel.ResComposition("584","202102107","Default","105101101","Default",0.4614,1,1,"-",584));
                newRes.Add( new DrareRel.ResComposition("585","202102107","Default","106161101","Direct",1,1,1,"-",585));
                // On 101121101, the 104106607 labels carry 7 (DG 40), 60 (DG 500), 90 (DG 750), 30
                // (DG 110), 10 (DG 125) and 10 (EG 125).
                newRes.Add( new DrareRel.ResComposition("586","104106607","DG 500","107105105","Direct",1,1,1,"-",586));
                newRes.Add( new DrareRel.ResComposition("587","104106607","DG 500","107102115","Direct",1,1,1,"-",587));
                newRes.Add( new DrareRel.ResComposition("588","104106607","DG 500","101121101","Direct",60,1,1,"-",588));
                newRes.Add( new DrareRel.ResComposition("589","104106607","DG 750","107102119","Direct",1,1,1,"-",589));
                newRes.Add( new DrareRel.ResComposition("590","104106607","DG 750","101121101","Direct",90,1,1,"-",590));
                newRes.Add( new DrareRel.ResComposition("591","104106607","DG 750","107105106","Direct",1,1,1,"-",591));
                newRes.Add( new DrareRel.ResComposition("592","104106607","DG 110","107102118","Direct",1,1,1,"-",592));
                newRes.Add( new DrareRel.ResComposition("593","104106607","DG 110","101121101","Direct",30,1,1,"-",593));
                newRes.Add( new DrareRel.ResComposition("594","104106607","DG 110","107105104","Direct",1,1,1,"-",594));
                newRes.Add( new DrareRel.ResComposition("595","104106607","DG 125","101121101","Direct",10,1,1,"-",595));
                newRes.Add( new DrareRel.ResComposition("596","104106607","DG 125","107102107","Direct",1,1,1,"-",596));
                newRes.Add( new DrareRel.ResComposition("597","104106607","EG 125","101121101","Direct",10,1,1,"-",597));
                newRes.Add( new DrareRel.ResComposition("598","104106607","EG 125","107102113","Direct",1,1,1,"-",598));
                // These rows complete 201101111's nine-line set, begun at ids 35 and 41–43.
                newRes.Add( new DrareRel.ResComposition("599","201101111","Default","104103101","WT-2516",0.00714,1,1,"-",599));
                newRes.Add( new DrareRel.ResComposition("600","201101111","Default","107104114","Direct",0.0167,1,1,"-",600));
                newRes.Add( new DrareRel.ResComposition("601","201101111","Default","104105101","GR-120K2",0.0143,1,1,"-",601));
                newRes.Add( new DrareRel.ResComposition("602","201101111","Default","105101101","Default",13.77,2.28,1,"-",602));
                newRes.Add( new DrareRel.ResComposition("603","201101111","Default","101102120","Default",1,2.28,1,"-",603));
                // 203101116 repeats the 101120119 plus 103101106 pair described at id 204.
                newRes.Add( new DrareRel.ResComposition("604","203101116","Default","101120119","Default",1,1,1,"-",604));
                newRes.Add( new DrareRel.ResComposition("605","203101116","Default","103101106","Direct",1,1,1,"-",605));
                // These four rows finish 101104106. With ids 406 and 455 they supply its fractions
                // 0.3, 0.4, 0.02 and 0.28, which total 1.0.
                newRes.Add( new DrareRel.ResComposition("606","101104106","Default","101102106","Direct",0.02,1,1,"-",606));
                newRes.Add( new DrareRel.ResComposition("607","101104106","Default","101104102","Direct",0.045,1,1,"-",607));
                newRes.Add( new DrareRel.ResComposition("608","101104106","Default","101119144","Direct",0.45,1,1,"-",608));
                newRes.Add( new DrareRel.ResComposition("609","101104106","Default","101102104","Default",0.28,1,1,"-",609));
                // These rows complete 101105404/CBP-SP70: 101103101 at 340, 101102107 at 0.5267,
                // 101119137 at 153 and 101106101 at 3.06.
                newRes.Add( new DrareRel.ResComposition("610","101105404","CBP-SP70","101103101","Direct",340,1,1,"-",610));
                newRes.Add( new DrareRel.ResComposition("611","101105404","CBP-SP70","101102107","Direct",0.5267,1,1,"-",611));
                newRes.Add( new DrareRel.ResComposition("612","101105404","CBP-SP70","101119137","Direct",153,1,1,"-",612));
                newRes.Add( new DrareRel.ResComposition("613","101105404","CBP-SP70","101106101","Direct",3.06,1,1,"-",613));
                newRes.Add( new DrareRel.ResComposition("614","101105404","CBP-SP70","101102104","Default",0.503,1,1,"-",614));
                newRes.Add( new DrareRel.ResComposition("615","101105404","CBP-SP70","101102103","Default",0.756,1,1,"-",615));
                newRes.Add( new DrareRel.ResComposition("616","101105404","CBP-SP70","104106607","EG 125",0.0476,1,1,"Concrete Batch Mix Plant",616));
                newRes.Add( new DrareRel.ResComposition("617","101105404","CBP-SP70","107104104","Direct",0.002,1,1,"Concrete Batch Mix Plant",617));
                newRes.Add( new DrareRel.ResComposition("618","101105404","CBP-SP70","107105101","Direct",1,1,1,"Concrete Batch Mix Plant",618));
                newRes.Add( new DrareRel.ResComposition("619","101105404","CBP-SP70","105101101","Default",3,1,1,"-",619));
                // The rows for 101105202/CBP-SP70 are ids 620–631 together: 290 on 101103101, 2.61
                // on 101106101 and 145 on 101119137.
                newRes.Add( new DrareRel.ResComposition("620","101105202","CBP-SP70","101106101","Direct",2.61,1,1,"-",620));
                newRes.Add( new DrareRel.ResComposition("621","101105202","CBP-SP70","101102104","Default",0.519,1,1,"-",621));
                newRes.Add( new DrareRel.ResComposition("622","101105202","CBP-SP70","101102103","Default",0.781,1,1,"-",622));
                newRes.Add( new DrareRel.ResComposition("623","101105202","CBP-SP70","101103101","Direct",290,1,1,"-",623));
                newRes.Add( new DrareRel.ResComposition("624","101105202","CBP-SP70","101102107","Direct",0.544,1,1,"-",624));
                newRes.Add( new DrareRel.ResComposition("625","101105202","CBP-SP70","101119137","Direct",145,1,1,"-",625));
                newRes.Add( new DrareRel.ResComposition("626","101105202","CBP-SP70","104106607","EG 125",0.0476,1,1,"Concrete Batch Mix Plant",626));
                newRes.Add( new DrareRel.ResComposition("627","101105202","CBP-SP70","107104104","Direct",0.002,1,1,"Concrete Batch Mix Plant",627));
                newRes.Add( new DrareRel.ResComposition("628","101105202","CBP-SP70","107105101","Direct",1,1,1,"Concrete Batch Mix Plant",628));
                newRes.Add( new DrareRel.ResComposition("629","101105202","CBP-SP70","107102110","Direct",1,1,1,"Concrete Batch Mix Plant",629));
                newRes.Add( new DrareRel.ResComposition("630","101105202","CBP-SP70","104109101","Default",0.055,1,1,"Concrete Batch Mix Plant",630));
                newRes.Add( new DrareRel.ResComposition("631","101105202","CBP-SP70","105101101","Default",3,1,1,"-",631));
                // 101105303 names 104106607/DG 125 at id 640, while the other CBP-SP70 codes name
                // EG 125 at the same 0.0476.
                newRes.Add( new DrareRel.ResComposition("632","101105303","CBP-SP70","107102110","Direct",1,1,1,"Concrete Batch Mix Plant",632));
                newRes.Add( new DrareRel.ResComposition("633","101105303","CBP-SP70","104109101","Default",0.055,1,1,"Concrete Batch Mix Plant",633));
                newRes.Add( new DrareRel.ResComposition("634","101105303","CBP-SP70","101119137","Direct",144,1,1,"-",634));
                newRes.Add( new DrareRel.ResComposition("635","101105303","CBP-SP70","101106101","Direct",2.56,1,1,"-",635));
                newRes.Add( new DrareRel.ResComposition("636","101105303","CBP-SP70","101102104","Default",0.513,1,1,"-",636));
                newRes.Add( new DrareRel.ResComposition("637","101105303","CBP-SP70","101102103","Default",0.772,1,1,"-",637));
                newRes.Add( new DrareRel.ResComposition("638","101105303","CBP-SP70","101103101","Direct",320,1,1,"-",638));
                newRes.Add( new DrareRel.ResComposition("639","101105303","CBP-SP70","101102107","Direct",0.5373,1,1,"-",639));
                newRes.Add( new DrareRel.ResComposition("640","101105303","CBP-SP70","104106607","DG 125",0.0476,1,1,"Concrete Batch Mix Plant",640));
                newRes.Add( new DrareRel.ResComposition("641","101105303","CBP-SP70","107104104","Direct",0.002,1,1,"Concrete Batch Mix Plant",641));
                newRes.Add( new DrareRel.ResComposition("642","101105303","CBP-SP70","107105101","Direct",1,1,1,"Concrete Batch Mix Plant",642));
                newRes.Add( new DrareRel.ResComposition("643","101105303","CBP-SP70","105101101","Default",3,1,1,"-",643));
                // These rows complete 101105505, whose earlier rows are ids 154–160: 104109101 at
                // 0.055, 101106101 at 3.33 and 101103101 at 370.
                newRes.Add( new DrareRel.ResComposition("644","101105505","CBP-SP70","104109101","Default",0.055,1,1,"Concrete Batch Mix Plant",644));
                newRes.Add( new DrareRel.ResComposition("645","101105505","CBP-SP70","101106101","Direct",3.33,1,1,"-",645));
                newRes.Add( new DrareRel.ResComposition("646","101105505","CBP-SP70","101102104","Default",0.492,1,1,"-",646));
                newRes.Add( new DrareRel.ResComposition("647","101105505","CBP-SP70","101102103","Default",0.74,1,1,"-",647));
                newRes.Add( new DrareRel.ResComposition("648","101105505","CBP-SP70","101103101","Direct",370,1,1,"-",648));
                // Ids jump again, from 648 to 653. Group 904104101 follows the five-line shape
                // with 101105404 as its CBP-SP70 code.
                newRes.Add( new DrareRel.ResComposition("653","904104101","Default","101105404","CBP-SP70",1,1,1,"-",653));
                newRes.Add( new DrareRel.ResComposition("654","904104101","Default","105101101","Default",0.4614,1,1,"-",654));
                newRes.Add( new DrareRel.ResComposition("655","904104101","Default","106161101","Direct",1,1,1,"-",655));
                newRes.Add( new DrareRel.ResComposition("656","904104101","Default","106161102","Direct",1,1,1,"-",656));
                newRes.Add( new DrareRel.ResComposition("657","904104101","Default","106161103","Direct",1,1,1,"-",657));
                // 904104102 holds the same eight second pairs and numbers as 111102101 (ids
                // 51–58), starting with 101119137 instead of 103101102.
                newRes.Add( new DrareRel.ResComposition("658","904104102","Default","101119137","Direct",20,1,1,"-",658));
                newRes.Add( new DrareRel.ResComposition("659","904104102","Default","103101101","Direct",0.004,1,1,"-",659));
                newRes.Add( new DrareRel.ResComposition("660","904104102","Default","103101102","Direct",0.002,1,1,"-",660));
                newRes.Add( new DrareRel.ResComposition("661","904104102","Default","104101506","EX 200- 40",0.0167,1,1,"-",661));
                newRes.Add( new DrareRel.ResComposition("662","904104102","Default","104103101","WT-2516",0.004,1,1,"-",662));
                newRes.Add( new DrareRel.ResComposition("663","904104102","Default","104104101","VR-DD 3364",0.005,1,1,"-",663));
                newRes.Add( new DrareRel.ResComposition("664","904104102","Default","105101101","Default",0.5,1.6,1,"-",664));
                newRes.Add( new DrareRel.ResComposition("665","904104102","Default","107104114","Direct",0.02,1,1,"-",665));
                // The complete list and the connection are passed in a single call once every row
                // has been added. This is the only use of DBConn in the method.
                ResCompositions.AddRange(DBConn, newRes);
            }

            catch
            {
            }
        }
    }
}
