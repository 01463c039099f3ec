/*
 * Supplies a fixed set of WorkComplete sample rows through Read_WC_Lin, the single static member
 * of this part of PTM_DemoProject_1. The rows fall into two blocks. In the first block every row
 * has a non-empty first argument and passes "-9999" and "Complete", and its chainages run between
 * 200+000 and 220+000. In the second block the chainages start at 0+000, "-" takes the place of
 * both of those strings, and the first argument is empty on every row but the first.
 */
using System.Collections.Generic;
using CQBClasses;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {

        
        /// <summary>
        /// Returns the fixed sample records of completed work sections. Each call builds a new
        /// list, so a caller can add, remove or reorder rows without affecting what later calls
        /// return. Every row is built from literals alone, and no database or form is touched.
        /// </summary>
        public static List<CQBClasses.WorkComplete> Read_WC_Lin()
        {
            // The try covers only the construction of the literal rows. Any exception thrown by
            // the WorkComplete constructor ends up in the catch below, not with the caller.
            try
            {
                // Each row's two numeric arguments repeat its chainage strings as offsets from the
                // start of its own series, not from zero. In the first series, "208+430" becomes
                // (208 − 200) × 1000 + 430 = 8430. In the second series, "1+800" becomes 1800. End
                // minus start gives the covered length, e.g. 8230 − 4140 = 4090 for "204+140" to
                // "208+230". Any added or edited row must keep the strings and the numbers in
                // step, because nothing here checks one against the other.
                return new List<CQBClasses.WorkComplete> {
                new CQBClasses.WorkComplete("112855","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202209"),
                new CQBClasses.WorkComplete("112856","101107101","111102101","200+000","202+890",0,2890,"-9999","Complete",0,"202209"),
                new CQBClasses.WorkComplete("112857","101107101","111102101","204+140","208+230",4140,8230,"-9999","Complete",0,"202209"),
                new CQBClasses.WorkComplete("112858","101107101","111102101","208+430","213+390",8430,13390,"-9999","Complete",0,"202209"),
                new CQBClasses.WorkComplete("112859","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202210"),
                new CQBClasses.WorkComplete("112860","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202210"),
                new CQBClasses.WorkComplete("112861","101107101","111103101","200+000","200+880",0,880,"-9999","Complete",0,"202210"),
                new CQBClasses.WorkComplete("112862","101107101","111103101","200+970","201+360",970,1360,"-9999","Complete",0,"202210"),
                new CQBClasses.WorkComplete("112863","101107101","111103101","202+340","203+660",2340,3660,"-9999","Complete",0,"202210"),
                new CQBClasses.WorkComplete("112864","101107101","111103101","205+080","205+690",5080,5690,"-9999","Complete",0,"202210"),
                new CQBClasses.WorkComplete("112865","101107101","111103101","207+130","207+590",7130,7590,"-9999","Complete",0,"202210"),
                new CQBClasses.WorkComplete("112866","101107101","111103101","208+180","209+840",8180,9840,"-9999","Complete",0,"202210"),
                new CQBClasses.WorkComplete("112867","101107101","111103101","212+390","212+800",12390,12800,"-9999","Complete",0,"202210"),
                new CQBClasses.WorkComplete("112868","101107101","111103101","213+420","214+620",13420,14620,"-9999","Complete",0,"202210"),
                new CQBClasses.WorkComplete("112869","101107101","111103101","217+130","218+180",17130,18180,"-9999","Complete",0,"202210"),
                new CQBClasses.WorkComplete("112870","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202211"),
                new CQBClasses.WorkComplete("112871","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202211"),
                new CQBClasses.WorkComplete("112872","101107101","111103101","200+000","204+660",0,4660,"-9999","Complete",0,"202211"),
                new CQBClasses.WorkComplete("112873","101107101","111103101","205+080","206+370",5080,6370,"-9999","Complete",0,"202211"),
                new CQBClasses.WorkComplete("112874","101107101","111103101","207+130","209+840",7130,9840,"-9999","Complete",0,"202211"),
                new CQBClasses.WorkComplete("112875","101107101","111103101","210+490","211+450",10490,11450,"-9999","Complete",0,"202211"),
                new CQBClasses.WorkComplete("112876","101107101","111103101","216+580","216+770",16580,16770,"-9999","Complete",0,"202211"),
                new CQBClasses.WorkComplete("112877","101107101","111103101","217+130","218+920",17130,18920,"-9999","Complete",0,"202211"),
                new CQBClasses.WorkComplete("112878","101107101","111103101","219+080","219+430",19080,19430,"-9999","Complete",0,"202211"),
                new CQBClasses.WorkComplete("112886","101106101","111104101","200+000","201+140",0,1140,"-9999","Complete",0,"202212"),
                new CQBClasses.WorkComplete("112887","101106101","111104101","202+340","203+420",2340,3420,"-9999","Complete",0,"202212"),
                new CQBClasses.WorkComplete("112888","101106101","111104102","200+000","201+140",0,1140,"-9999","Complete",0,"202212"),
                new CQBClasses.WorkComplete("112879","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202212"),
                new CQBClasses.WorkComplete("112880","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202212"),
                new CQBClasses.WorkComplete("112881","101107101","111103101","200+000","212+230",0,12230,"-9999","Complete",0,"202212"),
                new CQBClasses.WorkComplete("112882","101107101","111103101","212+390","220+000",12390,20000,"-9999","Complete",0,"202212"),
                new CQBClasses.WorkComplete("112883","101107101","111103102","200+000","204+680",0,4680,"-9999","Complete",0,"202212"),
                new CQBClasses.WorkComplete("112884","101107101","111103102","205+507","206+460",5507,6460,"-9999","Complete",0,"202212"),
                new CQBClasses.WorkComplete("112885","101107101","111103102","219+060","220+000",19060,20000,"-9999","Complete",0,"202212"),
                new CQBClasses.WorkComplete("112894","101106101","111104101","200+000","207+810",0,7810,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112895","101106101","111104101","208+950","212+050",8950,12050,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112896","101106101","111104101","212+430","220+000",12430,20000,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112897","101106101","111104102","200+000","207+010",0,7010,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112898","101106101","111104102","208+950","210+090",8950,10090,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112899","101106101","111104102","212+430","214+330",12430,14330,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112900","101106101","111104102","215+500","220+000",15500,20000,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112901","101106101","111105103","200+000","201+060",0,1060,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112902","101106101","111105103","203+180","205+300",3180,5300,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112903","101106101","111105103","218+940","220+000",18940,20000,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112889","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112890","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112891","101107101","111103101","200+000","220+000",0,20000,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112892","101107101","111103102","200+000","208+710",0,8710,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112893","101107101","111103102","208+940","220+000",8940,20000,"-9999","Complete",0,"202301"),
                new CQBClasses.WorkComplete("112909","101101101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202302"),
                new CQBClasses.WorkComplete("112910","101101101","111104102","200+000","210+300",0,10300,"-9999","Complete",0,"202302"),
                new CQBClasses.WorkComplete("112911","101101101","111104102","210+690","220+000",10690,20000,"-9999","Complete",0,"202302"),
                new CQBClasses.WorkComplete("112913","101101101","111105103","200+000","202+100",0,2100,"-9999","Complete",0,"202302"),
                new CQBClasses.WorkComplete("112914","101101101","111105103","204+230","207+410",4230,7410,"-9999","Complete",0,"202302"),
                new CQBClasses.WorkComplete("112915","101101101","111105103","211+610","220+000",11610,20000,"-9999","Complete",0,"202302"),
                new CQBClasses.WorkComplete("112908","101106101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202302"),
                new CQBClasses.WorkComplete("112912","101106101","111104102","200+000","220+000",0,20000,"-9999","Complete",0,"202302"),
                new CQBClasses.WorkComplete("112916","101106101","111105103","200+000","220+000",0,20000,"-9999","Complete",0,"202302"),
                new CQBClasses.WorkComplete("112904","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202302"),
                new CQBClasses.WorkComplete("112905","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202302"),
                new CQBClasses.WorkComplete("112906","101107101","111103101","200+000","220+000",0,20000,"-9999","Complete",0,"202302"),
                new CQBClasses.WorkComplete("112907","101107101","111103102","200+000","220+000",0,20000,"-9999","Complete",0,"202302"),
                new CQBClasses.WorkComplete("112922","101101101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112923","101101101","111104102","200+000","220+000",0,20000,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112932","101101101","111105103","200+000","220+000",0,20000,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112931","101101101","111105105","200+000","220+000",0,20000,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112921","101106101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112924","101106101","111104102","200+000","220+000",0,20000,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112933","101106101","111105103","200+000","220+000",0,20000,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112925","101106101","111105105","200+000","205+300",0,5300,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112926","101106101","111105105","206+360","207+410",6360,7410,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112927","101106101","111105105","209+540","212+700",9540,12700,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112928","101106101","111105105","213+760","215+870",13760,15870,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112929","101106101","111105105","216+920","217+950",16920,17950,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112930","101106101","111105105","219+000","220+000",19000,20000,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112917","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112918","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112919","101107101","111103101","200+000","220+000",0,20000,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112920","101107101","111103102","200+000","220+000",0,20000,"-9999","Complete",0,"202303"),
                new CQBClasses.WorkComplete("112950","101101101","111103103","200+000","203+540",0,3540,"-9999","Complete",0,"202304"),
                new CQBClasses.WorkComplete("112951","101101101","111103103","204+420","220+000",4420,20000,"-9999","Complete",0,"202304"),
                new CQBClasses.WorkComplete("112953","101101101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202304"),
                new CQBClasses.WorkComplete("112954","101101101","111104102","200+000","220+000",0,20000,"-9999","Complete",0,"202304"),
                new CQBClasses.WorkComplete("112958","101101101","111105103","200+000","220+000",0,20000,"-9999","Complete",0,"202304"),
                new CQBClasses.WorkComplete("112957","101101101","111105105","200+000","220+000",0,20000,"-9999","Complete",0,"202304"),
                new CQBClasses.WorkComplete("112952","101106101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202304"),
                new CQBClasses.WorkComplete("112955","101106101","111104102","200+000","220+000",0,20000,"-9999","Complete",0,"202304"),
                new CQBClasses.WorkComplete("112959","101106101","111105103","200+000","220+000",0,20000,"-9999","Complete",0,"202304"),
                new CQBClasses.WorkComplete("112956","101106101","111105105","200+000","220+000",0,20000,"-9999","Complete",0,"202304"),
                new CQBClasses.WorkComplete("112946","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202304"),
                new CQBClasses.WorkComplete("112947","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202304"),
                new CQBClasses.WorkComplete("112948","101107101","111103101","200+000","220+000",0,20000,"-9999","Complete",0,"202304"),
                new CQBClasses.WorkComplete("112949","101107101","111103102","200+000","220+000",0,20000,"-9999","Complete",0,"202304"),
                new CQBClasses.WorkComplete("112960","101101101","111103103","200+000","220+00",0,20000,"-9999","Complete",0,"202305"),
                new CQBClasses.WorkComplete("112939","101101101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202305"),
                new CQBClasses.WorkComplete("112940","101101101","111104102","200+000","220+000",0,20000,"-9999","Complete",0,"202305"),
                new CQBClasses.WorkComplete("112944","101101101","111105103","200+000","220+000",0,20000,"-9999","Complete",0,"202305"),
                new CQBClasses.WorkComplete("112943","101101101","111105105","200+000","220+000",0,20000,"-9999","Complete",0,"202305"),
                new CQBClasses.WorkComplete("112961","101106101","111103103","200+000","220+00",0,20000,"-9999","Complete",0,"202305"),
                new CQBClasses.WorkComplete("112938","101106101","111104101","200+000","220+000",0,20000,"-9999","Complete",0,"202305"),
                new CQBClasses.WorkComplete("112941","101106101","111104102","200+000","220+000",0,20000,"-9999","Complete",0,"202305"),
                new CQBClasses.WorkComplete("112945","101106101","111105103","200+000","220+000",0,20000,"-9999","Complete",0,"202305"),
                new CQBClasses.WorkComplete("112942","101106101","111105105","200+000","220+000",0,20000,"-9999","Complete",0,"202305"),
                new CQBClasses.WorkComplete("112934","101107101","111101101","200+000","220+000",0,20000,"-9999","Complete",0,"202305"),
                new CQBClasses.WorkComplete("112935","101107101","111102101","200+000","220+000",0,20000,"-9999","Complete",0,"202305"),
                new CQBClasses.WorkComplete("112936","101107101","111103101","200+000","220+000",0,20000,"-9999","Complete",0,"202305"),
                new CQBClasses.WorkComplete("112937","101107101","111103102","200+000","220+000",0,20000,"-9999","Complete",0,"202305"),
                new CQBClasses.WorkComplete("47523","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202301"),
                new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202302"),
                new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202303"),
                new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202304"),
                new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202305"),
                new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202306"),
                new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202307"),
                new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202308"),
                new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202309"),
                new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202310"),
                new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202311"),
                new CQBClasses.WorkComplete("","102101101","111101101","0+000","5+000",0,5000,"-","-",0,"202312"),
                new CQBClasses.WorkComplete("","102101101","111103101","0+000","1+500",0,1500,"-","-",0,"202302"),
                new CQBClasses.WorkComplete("","102101101","111103101","1+800","2+500",1800,2500,"-","-",0,"202302"),
                new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202303"),
                new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202304"),
                new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202305"),
                new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202306"),
                new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202307"),
                new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202308"),
                new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202309"),
                new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202310"),
                new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202311"),
                new CQBClasses.WorkComplete("","102101101","111103101","0+000","2+500",0,2500,"-","-",0,"202312")}
                // Rows are not sorted by their first argument. In the first block they are grouped
                // by the last string in ascending order, and within each group by the second and
                // then the third argument, so 112886 to 112888 come before 112879. The second
                // block is grouped by the third argument first and then by the last string. A
                // caller that needs another order must sort the returned list itself. Every row
                // passes 0 as the tenth argument.
                ;
            }
            catch
            {
                // Any exception raised while the rows are built is swallowed here and turns into
                // an empty list. Callers therefore never see a failure from this method and must
                // handle zero rows. An empty result can mean either that construction failed or
                // that there is no data, and the caller cannot tell which.
                return new List<CQBClasses.WorkComplete> { };
            }

        }

    }
}
