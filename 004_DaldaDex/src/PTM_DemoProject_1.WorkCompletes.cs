/*
 * Builds a fixed set of CQBClasses.WorkComplete records in memory and hands them to
 * WorkCompletes.AddRange in a single call, together with the SqlConnection the caller supplied.
 * Every row is a literal constructor call, so this method reads no input besides DBConn. The rows
 * are grouped by their last argument, and within a group by the second and third arguments. All
 * work runs inside one try block whose catch is empty, so the caller sees no exception from either
 * the building or the saving step.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using CQBClasses;

namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
      /// <summary>
      /// Static method on the static partial class, with no state of its own: each call builds a
      /// new local list, so repeated calls send the same rows to AddRange again. DBConn is used
      /// only as the first argument to AddRange. This method never opens, closes or checks it, so
      /// any state the connection needs must come from the caller or from AddRange.
      /// </summary>
      public static void Read_WC_Lin(SqlConnection DBConn)
       {try{
             // The list is local and sized by its adds, so the order of the Add calls below is
             // exactly the order AddRange receives the rows in.
             List<WorkComplete> wcl = new List<WorkComplete>();

		   // Each call passes eleven arguments in the same order: five strings, two ints, two
		   // strings, an int and a final string. The fourth and fifth strings are paired with the
		   // two ints. With "200+000" as the base, the int is the string read with the "+"
		   // removed, minus 200000. For example "220+000" gives 220000 - 200000 = 20000 and
		   // "200+000" gives 0.
		   wcl.Add(new CQBClasses.WorkComplete("112855","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202209"));

		   // Rows that share the second, third and last arguments cover separate, ascending pieces
		   // of the range and do not overlap. Here the pieces are 0 to 2890, 4140 to 8230 and 8430
		   // to 13390, which leaves 2890 to 4140 and 8230 to 8430 uncovered. Worked case:
		   // "202+890" gives 202890 - 200000 = 2890.
		   wcl.Add(new CQBClasses.WorkComplete("112856","101107101","111102101","200+000","202+890",0,2890,"-9999","Complete",0,"202209"));
		   wcl.Add(new CQBClasses.WorkComplete("112857","101107101","111102101","204+140","208+230",4140,8230,"-9999","Complete",0,"202209"));
		   wcl.Add(new CQBClasses.WorkComplete("112858","101107101","111102101","208+430","213+390",8430,13390,"-9999","Complete",0,"202209"));

		   // In this group both "111101101" and "111102101" have a single row spanning 0 to 20000,
		   // the widest range any row in this data uses. The piecewise rows that follow sit inside
		   // that same 0 to 20000 span.
		   wcl.Add(new CQBClasses.WorkComplete("112859","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202210"));
		   wcl.Add(new CQBClasses.WorkComplete("112860","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202210"));

		   // Nine pieces for one third-argument value within one last-argument group. The start
		   // and end ints stay in step with their strings. For example "200+970" to "201+360"
		   // gives 970 to 1360, and the next piece begins at 2340, after that end.
		   wcl.Add(new CQBClasses.WorkComplete("112861","101107101","111103101","200+000","200+880",0,880,"-9999","Complete",0,"202210"));
		   wcl.Add(new CQBClasses.WorkComplete("112862","101107101","111103101","200+970","201+360",970,1360,"-9999","Complete",0,"202210"));
		   wcl.Add(new CQBClasses.WorkComplete("112863","101107101","111103101","202+340","203+660",2340,3660,"-9999","Complete",0,"202210"));
		   wcl.Add(new CQBClasses.WorkComplete("112864","101107101","111103101","205+080","205+690",5080,5690,"-9999","Complete",0,"202210"));
		   wcl.Add(new CQBClasses.WorkComplete("112865","101107101","111103101","207+130","207+590",7130,7590,"-9999","Complete",0,"202210"));
		   wcl.Add(new CQBClasses.WorkComplete("112866","101107101","111103101","208+180","209+840",8180,9840,"-9999","Complete",0,"202210"));
		   wcl.Add(new CQBClasses.WorkComplete("112867","101107101","111103101","212+390","212+800",12390,12800,"-9999","Complete",0,"202210"));
		   wcl.Add(new CQBClasses.WorkComplete("112868","101107101","111103101","213+420","214+620",13420,14620,"-9999","Complete",0,"202210"));
		   wcl.Add(new CQBClasses.WorkComplete("112869","101107101","111103101","217+130","218+180",17130,18180,"-9999","Complete",0,"202210"));

		   
		   // Same layout as the group before it. The "111103101" pieces here begin and end at
		   // values that differ from the earlier group, for example 0 to 4660 here against 0 to
		   // 880 there, so each group carries its own set of pieces.
		   wcl.Add(new CQBClasses.WorkComplete("112870","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202211"));
		   wcl.Add(new CQBClasses.WorkComplete("112871","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202211"));

		   wcl.Add(new CQBClasses.WorkComplete("112872","101107101","111103101","200+000","204+660",0,4660,"-9999","Complete",0,"202211"));
		   wcl.Add(new CQBClasses.WorkComplete("112873","101107101","111103101","205+080","206+370",5080,6370,"-9999","Complete",0,"202211"));
		   wcl.Add(new CQBClasses.WorkComplete("112874","101107101","111103101","207+130","209+840",7130,9840,"-9999","Complete",0,"202211"));
		   wcl.Add(new CQBClasses.WorkComplete("112875","101107101","111103101","210+490","211+450",10490,11450,"-9999","Complete",0,"202211"));
		   wcl.Add(new CQBClasses.WorkComplete("112876","101107101","111103101","216+580","216+770",16580,16770,"-9999","Complete",0,"202211"));
		   wcl.Add(new CQBClasses.WorkComplete("112877","101107101","111103101","217+130","218+920",17130,18920,"-9999","Complete",0,"202211"));
		   wcl.Add(new CQBClasses.WorkComplete("112878","101107101","111103101","219+080","219+430",19080,19430,"-9999","Complete",0,"202211"));

		   
		   // Within a group, insertion order follows the second argument, not the first. Here
		   // "112886" to "112888" are added before "112879" to "112885", so the list AddRange gets
		   // is not sorted by its first argument.
		   wcl.Add(new CQBClasses.WorkComplete("112886","101106101","111104101","200+000","201+140",0,1140,"-9999","Complete",0,"202212"));
		   wcl.Add(new CQBClasses.WorkComplete("112887","101106101","111104101","202+340","203+420",2340,3420,"-9999","Complete",0,"202212"));
		   // Same range as the row above, 0 to 1140, but with a different third argument. Ranges
		   // are only compared within one combination of second and third arguments.
		   wcl.Add(new CQBClasses.WorkComplete("112888","101106101","111104102","200+000","201+140",0,1140,"-9999","Complete",0,"202212"));

		   wcl.Add(new CQBClasses.WorkComplete("112879","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202212"));
		   wcl.Add(new CQBClasses.WorkComplete("112880","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202212"));

		   // Two pieces, 0 to 12230 and 12390 to 20000, leave only the 12230 to 12390 gap. In the
		   // later groups this pair becomes a single 0 to 20000 row.
		   wcl.Add(new CQBClasses.WorkComplete("112881","101107101","111103101","200+000","212+230",0,12230,"-9999","Complete",0,"202212"));
		   wcl.Add(new CQBClasses.WorkComplete("112882","101107101","111103101","212+390","220+000",12390,20000,"-9999","Complete",0,"202212"));

		   wcl.Add(new CQBClasses.WorkComplete("112883","101107101","111103102","200+000","204+680",0,4680,"-9999","Complete",0,"202212"));
		   // "205+507" is one of the few values not on a multiple of ten. It still maps by the
		   // same rule: 205507 - 200000 = 5507.
		   wcl.Add(new CQBClasses.WorkComplete("112884","101107101","111103102","205+507","206+460",5507,6460,"-9999","Complete",0,"202212"));
		   wcl.Add(new CQBClasses.WorkComplete("112885","101107101","111103102","219+060","220+000",19060,20000,"-9999","Complete",0,"202212"));

		   
		   
		   // This group holds three second-argument blocks, "101106101" then "101107101". The
		   // "101106101" block is split into pieces across three third-argument values before the
		   // full-span "101107101" rows.
		   wcl.Add(new CQBClasses.WorkComplete("112894","101106101","111104101","200+000","207+810",0,7810,"-9999","Complete",0,"202301"));
		   wcl.Add(new CQBClasses.WorkComplete("112895","101106101","111104101","208+950","212+050",8950,12050,"-9999","Complete",0,"202301"));
		   wcl.Add(new CQBClasses.WorkComplete("112896","101106101","111104101","212+430","220+000",12430,20000,"-9999","Complete",0,"202301"));

		   wcl.Add(new CQBClasses.WorkComplete("112897","101106101","111104102","200+000","207+010",0,7010,"-9999","Complete",0,"202301"));
		   wcl.Add(new CQBClasses.WorkComplete("112898","101106101","111104102","208+950","210+090",8950,10090,"-9999","Complete",0,"202301"));
		   wcl.Add(new CQBClasses.WorkComplete("112899","101106101","111104102","212+430","214+330",12430,14330,"-9999","Complete",0,"202301"));
		   wcl.Add(new CQBClasses.WorkComplete("112900","101106101","111104102","215+500","220+000",15500,20000,"-9999","Complete",0,"202301"));

		   wcl.Add(new CQBClasses.WorkComplete("112901","101106101","111105103","200+000","201+060",0,1060,"-9999","Complete",0,"202301"));
		   wcl.Add(new CQBClasses.WorkComplete("112902","101106101","111105103","203+180","205+300",3180,5300,"-9999","Complete",0,"202301"));
		   wcl.Add(new CQBClasses.WorkComplete("112903","101106101","111105103","218+940","220+000",18940,20000,"-9999","Complete",0,"202301"));

		   wcl.Add(new CQBClasses.WorkComplete("112889","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202301"));
		   wcl.Add(new CQBClasses.WorkComplete("112890","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202301"));
		   wcl.Add(new CQBClasses.WorkComplete("112891","101107101","111103101","200+000","220+000",0,20000,"-9999","Complete",0,"202301"));

		   wcl.Add(new CQBClasses.WorkComplete("112892","101107101","111103102","200+000","208+710",0,8710,"-9999","Complete",0,"202301"));
		   wcl.Add(new CQBClasses.WorkComplete("112893","101107101","111103102","208+940","220+000",8940,20000,"-9999","Complete",0,"202301"));

		   
		   
		   // "101101101" first appears as a second argument here. From this group on, blocks come
		   // in the order "101101101", "101106101", "101107101".
		   wcl.Add(new CQBClasses.WorkComplete("112909","101101101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202302"));
		   wcl.Add(new CQBClasses.WorkComplete("112910","101101101","111104102","200+000","210+300",0,10300,"-9999","Complete",0,"202302"));
		   wcl.Add(new CQBClasses.WorkComplete("112911","101101101","111104102","210+690","220+000",10690,20000,"-9999","Complete",0,"202302"));

		   wcl.Add(new CQBClasses.WorkComplete("112913","101101101","111105103","200+000","202+100",0,2100,"-9999","Complete",0,"202302"));
		   wcl.Add(new CQBClasses.WorkComplete("112914","101101101","111105103","204+230","207+410",4230,7410,"-9999","Complete",0,"202302"));
		   wcl.Add(new CQBClasses.WorkComplete("112915","101101101","111105103","211+610","220+000",11610,20000,"-9999","Complete",0,"202302"));

		   wcl.Add(new CQBClasses.WorkComplete("112908","101106101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202302"));
		   wcl.Add(new CQBClasses.WorkComplete("112912","101106101","111104102","200+000","220+000",0,20000,"-9999","Complete",0,"202302"));
		   wcl.Add(new CQBClasses.WorkComplete("112916","101106101","111105103","200+000","220+000",0,20000,"-9999","Complete",0,"202302"));

		   wcl.Add(new CQBClasses.WorkComplete("112904","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202302"));
		   wcl.Add(new CQBClasses.WorkComplete("112905","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202302"));
		   wcl.Add(new CQBClasses.WorkComplete("112906","101107101","111103101","200+000","220+000",0,20000,"-9999","Complete",0,"202302"));
		   wcl.Add(new CQBClasses.WorkComplete("112907","101107101","111103102","200+000","220+000",0,20000,"-9999","Complete",0,"202302"));

		   
		   
		   // Most rows in this group are full 0 to 20000 spans. The exception is "101106101" with
		   // "111105105", which is split into six ascending pieces ending exactly at 20000.
		   wcl.Add(new CQBClasses.WorkComplete("112922","101101101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202303"));
		   wcl.Add(new CQBClasses.WorkComplete("112923","101101101","111104102","200+000","220+000",0,20000,"-9999","Complete",0,"202303"));
		   wcl.Add(new CQBClasses.WorkComplete("112932","101101101","111105103","200+000","220+000",0,20000,"-9999","Complete",0,"202303"));
		   wcl.Add(new CQBClasses.WorkComplete("112931","101101101","111105105","200+000","220+000",0,20000,"-9999","Complete",0,"202303"));

		   wcl.Add(new CQBClasses.WorkComplete("112921","101106101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202303"));
		   wcl.Add(new CQBClasses.WorkComplete("112924","101106101","111104102","200+000","220+000",0,20000,"-9999","Complete",0,"202303"));
		   wcl.Add(new CQBClasses.WorkComplete("112933","101106101","111105103","200+000","220+000",0,20000,"-9999","Complete",0,"202303"));
		   // The six pieces run 0-5300, 6360-7410, 9540-12700, 13760-15870, 16920-17950 and
		   // 19000-20000. Each start is greater than the end before it, so no two pieces overlap.
		   wcl.Add(new CQBClasses.WorkComplete("112925","101106101","111105105","200+000","205+300",0,5300,"-9999","Complete",0,"202303"));
		   wcl.Add(new CQBClasses.WorkComplete("112926","101106101","111105105","206+360","207+410",6360,7410,"-9999","Complete",0,"202303"));
		   wcl.Add(new CQBClasses.WorkComplete("112927","101106101","111105105","209+540","212+700",9540,12700,"-9999","Complete",0,"202303"));
		   wcl.Add(new CQBClasses.WorkComplete("112928","101106101","111105105","213+760","215+870",13760,15870,"-9999","Complete",0,"202303"));
		   wcl.Add(new CQBClasses.WorkComplete("112929","101106101","111105105","216+920","217+950",16920,17950,"-9999","Complete",0,"202303"));
		   wcl.Add(new CQBClasses.WorkComplete("112930","101106101","111105105","219+000","220+000",19000,20000,"-9999","Complete",0,"202303"));

		   wcl.Add(new CQBClasses.WorkComplete("112917","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202303"));
		   wcl.Add(new CQBClasses.WorkComplete("112918","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202303"));
		   wcl.Add(new CQBClasses.WorkComplete("112919","101107101","111103101","200+000","220+000",0,20000,"-9999","Complete",0,"202303"));
		   wcl.Add(new CQBClasses.WorkComplete("112920","101107101","111103102","200+000","220+000",0,20000,"-9999","Complete",0,"202303"));


		   
		   // "111103103" appears here as a third argument, first in two pieces (0 to 3540, 4420 to
		   // 20000), then later as full spans.
		   wcl.Add(new CQBClasses.WorkComplete("112950","101101101","111103103","200+000","203+540",0,3540,"-9999","Complete",0,"202304"));
		   wcl.Add(new CQBClasses.WorkComplete("112951","101101101","111103103","204+420","220+000",4420,20000,"-9999","Complete",0,"202304"));

		   wcl.Add(new CQBClasses.WorkComplete("112953","101101101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202304"));
		   wcl.Add(new CQBClasses.WorkComplete("112954","101101101","111104102","200+000","220+000",0,20000,"-9999","Complete",0,"202304"));
		   wcl.Add(new CQBClasses.WorkComplete("112958","101101101","111105103","200+000","220+000",0,20000,"-9999","Complete",0,"202304"));
		   wcl.Add(new CQBClasses.WorkComplete("112957","101101101","111105105","200+000","220+000",0,20000,"-9999","Complete",0,"202304"));

		   wcl.Add(new CQBClasses.WorkComplete("112952","101106101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202304"));
		   wcl.Add(new CQBClasses.WorkComplete("112955","101106101","111104102","200+000","220+000",0,20000,"-9999","Complete",0,"202304"));
		   wcl.Add(new CQBClasses.WorkComplete("112959","101106101","111105103","200+000","220+000",0,20000,"-9999","Complete",0,"202304"));
		   wcl.Add(new CQBClasses.WorkComplete("112956","101106101","111105105","200+000","220+000",0,20000,"-9999","Complete",0,"202304"));

		   wcl.Add(new CQBClasses.WorkComplete("112946","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202304"));
		   wcl.Add(new CQBClasses.WorkComplete("112947","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202304"));
		   wcl.Add(new CQBClasses.WorkComplete("112948","101107101","111103101","200+000","220+000",0,20000,"-9999","Complete",0,"202304"));
		   wcl.Add(new CQBClasses.WorkComplete("112949","101107101","111103102","200+000","220+000",0,20000,"-9999","Complete",0,"202304"));


		   
		   wcl.Add(new CQBClasses.WorkComplete("112960","101101101","111103103","200+000","220+00",0,20000,"-9999","Complete",0,"202305"));

		   // Full-span rows for each second/third argument pair already seen in the group before.
		   // Only the first argument and the last argument differ from that group's matching rows.
		   wcl.Add(new CQBClasses.WorkComplete("112939","101101101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202305"));
		   wcl.Add(new CQBClasses.WorkComplete("112940","101101101","111104102","200+000","220+000",0,20000,"-9999","Complete",0,"202305"));
		   wcl.Add(new CQBClasses.WorkComplete("112944","101101101","111105103","200+000","220+000",0,20000,"-9999","Complete",0,"202305"));
		   wcl.Add(new CQBClasses.WorkComplete("112943","101101101","111105105","200+000","220+000",0,20000,"-9999","Complete",0,"202305"));

		   wcl.Add(new CQBClasses.WorkComplete("112961","101106101","111103103","200+000","220+00",0,20000,"-9999","Complete",0,"202305"));
		   wcl.Add(new CQBClasses.WorkComplete("112938","101106101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202305"));
		   wcl.Add(new CQBClasses.WorkComplete("112941","101106101","111104102","200+000","220+000",0,20000,"-9999","Complete",0,"202305"));
		   wcl.Add(new CQBClasses.WorkComplete("112945","101106101","111105103","200+000","220+000",0,20000,"-9999","Complete",0,"202305"));
		   wcl.Add(new CQBClasses.WorkComplete("112942","101106101","111105105","200+000","220+000",0,20000,"-9999","Complete",0,"202305"));

		   // The "101107101" block closes the last group that uses the "200+000" base and the
		   // "-9999"/"Complete" pair in the eighth and ninth arguments.
		   wcl.Add(new CQBClasses.WorkComplete("112934","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202305"));
		   wcl.Add(new CQBClasses.WorkComplete("112935","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202305"));
		   wcl.Add(new CQBClasses.WorkComplete("112936","101107101","111103101","200+000","220+000",0,20000,"-9999","Complete",0,"202305"));
		   wcl.Add(new CQBClasses.WorkComplete("112937","101107101","111103102","200+000","220+000",0,20000,"-9999","Complete",0,"202305"));

		   
		   
		   // Rows from here use a base of "0+000" with no offset, so "5+000" maps straight to
		   // 5000. The eighth and ninth arguments are "-" rather than the "-9999"/"Complete" pair
		   // used above. The last argument also starts from "202301" again, so this block overlaps
		   // in last-argument values with the earlier groups.
		   wcl.Add(new CQBClasses.WorkComplete("47523","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202301"));

		   // One row per last-argument value from "202302" to "202312". Apart from the last
		   // argument, each row is identical to the others in this run, all spanning 0 to 5000
		   // with third argument "111101101".
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202302"));
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202303"));
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202304"));
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202305"));
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202306"));
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202307"));
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202308"));
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202309"));
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202310"));
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202311"));
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202312"));

		   // For "111103101" in this block, the first last-argument value has two pieces, 0 to
		   // 1500 and 1800 to 2500, leaving 1500 to 1800 uncovered. The values after it use one 0
		   // to 2500 row each.
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111103101","0+000","1+500",0,1500,"-","-",0,"202302"));
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111103101","1+800","2+500",1800,2500,"-","-",0,"202302"));

		   // From here to the end the rows differ only in the last argument, running "202303" to
		   // "202312" with the same 0 to 2500 span, one Add per value.
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202303"));

		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202304"));

		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202305"));

		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202306"));

		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202307"));

		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202308"));

		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202309"));

		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202310"));

		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202311"));

		   // Last row in the list. Nothing after it changes the list, so AddRange receives every
		   // row added above in this same order.
		   wcl.Add(new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202312"));
			
		   // The whole list goes to AddRange in one call, after all rows are built, together with
		   // DBConn and the literal true. No row is saved from inside the loop of Add calls. Any
		   // exception thrown by AddRange falls into the empty catch below, and the method still
		   // returns normally.
		   WorkCompletes.AddRange(DBConn, wcl, true);

		 }catch {}

      }

    }
}
