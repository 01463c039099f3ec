/*
 * Seeds a fixed demo planning data set into a database through the SqlConnection passed in. Each
 * method builds a local list of hard-coded rows and then hands the whole list to one upload call
 * at the end. The methods share no fields, so each works only with its own list and the given
 * connection. Every method wraps its work in a try with an empty catch, so any failure is
 * swallowed and the caller gets no exception and no return value telling it whether rows were
 * written.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using MiviTro.Geometry;
using MiviTro.Serialize;
using MiviTro.Render;
using System.Data.SqlClient;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        /// <summary>
        /// Collects every MoPlanWFItem row for four leading codes (101102, 101104, 101105, 101106)
        /// into one list, then passes the finished list to MoPlanWFItems.AddRange with the flag
        /// true in a single call. Within each leading code the rows come in groups that share the
        /// second code and the last two numbers, with one row per part code.
        /// </summary>
        public static void Read_MoPlanWFItem(SqlConnection DBConn)
        {
            // If any constructor below throws, control jumps straight to the empty catch, so
            // AddRange is never reached and none of this list is passed on. If AddRange itself
            // throws, the error is also discarded and the caller cannot tell.
            try
            {
                List<MoPlanWFItem> x = new List<MoPlanWFItem>();
                // The 101102 rows use the constructor form with a bool after "Default"; every row
                // from the 101104 block onward uses the form without it. Keep that in mind when
                // copying rows between blocks, because the argument count decides which overload
                // is chosen. In every row here the last two integers are equal, for example 1,1
                // for group 101101101.
                x.Add(new MoPlanWFItem("101102", "101101101"	,"111103103"	,"Default",	false	,14287.874	,512	,1	,1));
                x.Add(new MoPlanWFItem("101102", "101101101"	,"111104101"	,"Default",	false	,19200	,1302	,1	,1));
                x.Add(new MoPlanWFItem("101102", "101101101"	,"111104102"	,"Default",	true	,11250	,1405	,1	,1));
                x.Add(new MoPlanWFItem("101102", "101101101"	,"111105103"	,"Default",	false	,7200	,6955	,1	,1));
                x.Add(new MoPlanWFItem("101102", "101101101"	,"111105105"	,"Default",	true	,3631.25	,8089	,1	,1));
                // The same five part codes as the 101101101 group are repeated under 101106101
                // with the pair 3,3. The values match that group except the 111105105 row, where
                // 3500 replaces 3631.25.
                x.Add(new MoPlanWFItem("101102", "101106101"	,"111103103"	,"Default",	false	,14287.874	,512	 ,3	,3));
                x.Add(new MoPlanWFItem("101102", "101106101"	,"111104101"	,"Default",	false	,19200	,1302	 ,3	,3));
                x.Add(new MoPlanWFItem("101102", "101106101"	,"111104102"	,"Default",	true	,11250	,1405	 ,3	,3));
                x.Add(new MoPlanWFItem("101102", "101106101"	,"111105103"	,"Default",	false	,7200	,6955	 ,3	,3));
                x.Add(new MoPlanWFItem("101102", "101106101"	,"111105105"	,"Default",	true	,3500	,8089	 ,3	,3));
                // Group 101107101 has four part codes in the 1111xx range and uses the pair 5,5.
                // Its first numeric values are much larger than in the other groups, for example
                // 321961.8385.
                x.Add(new MoPlanWFItem("101102", "101107101"	,"111101101"	,"Default",	true	,278276.502	,4	 ,5	,5));
                x.Add(new MoPlanWFItem("101102", "101107101"	,"111102101"	,"Default",	true	,28435.843	,71	 ,5	,5));
                x.Add(new MoPlanWFItem("101102", "101107101"	,"111103101"	,"Default",	false	,321961.8385	,471	 ,5	,5));
                x.Add(new MoPlanWFItem("101102", "101107101"	,"111103102"	,"Default",	true	,105000	,512	 ,5	,5));
                // Group 101209101 switches to part codes in the 201101xxx range and uses the pair
                // 6,6. Its part codes 201101101 and 201101103 appear again under 102201101 just
                // below, with different values.
                x.Add(new MoPlanWFItem("101102", "101209101"	,"201101101"	,"Default",	true	,549.82	,68	,6	,6));
                x.Add(new MoPlanWFItem("101102", "101209101"	,"201101103"	,"Default",	true	,83.815	,173	,6	,6));
                x.Add(new MoPlanWFItem("101102", "101209101"	,"201101104"	,"Default",	true	,668.69	,1378	,6	,6));
            // Group 102201101 has only two rows, with the pair 16,16.
            x.Add(new MoPlanWFItem("101102", "102201101","201101101","Default",true,76,68,16,16));
            x.Add(new MoPlanWFItem("101102", "102201101","201101103","Default",true,19.6,173,16,16));

            // The 101104 block repeats the first three 101102 groups with the bool left out. The
            // first two numbers match, except 3500 for 111105105 under 101101101, and the last
            // pair changes: 1 for 101101101, 12 for 101106101 and 14 for 101107101.
            x.Add(new MoPlanWFItem("101104", "101101101","111103103","Default",14287.874,512,1,1));
            x.Add(new MoPlanWFItem("101104", "101101101","111104101","Default",19200,1302,1,1));
            x.Add(new MoPlanWFItem("101104", "101101101","111104102","Default",11250,1405,1,1));
            x.Add(new MoPlanWFItem("101104", "101101101","111105103","Default",7200,6955,1,1));
            x.Add(new MoPlanWFItem("101104", "101101101","111105105","Default",3500,8089,1,1));
            x.Add(new MoPlanWFItem("101104", "101106101","111103103","Default",14287.874,512,12,12));
            x.Add(new MoPlanWFItem("101104", "101106101","111104101","Default",19200,1302,12,12));
            x.Add(new MoPlanWFItem("101104", "101106101","111104102","Default",11250,1405,12,12));
            x.Add(new MoPlanWFItem("101104", "101106101","111105103","Default",7200,6955,12,12));
            x.Add(new MoPlanWFItem("101104", "101106101","111105105","Default",3500,8089,12,12));
            x.Add(new MoPlanWFItem("101104", "101107101","111101101","Default",278276.502,4,14,14));
            x.Add(new MoPlanWFItem("101104", "101107101","111102101","Default",28435.843,71,14,14));
            x.Add(new MoPlanWFItem("101104", "101107101","111103101","Default",321961.8385,471,14,14));
            x.Add(new MoPlanWFItem("101104", "101107101","111103102","Default",105000,512,14,14));

            // In the 101105 block the second numeric value has a fractional part, for example
            // 515.95035 instead of 512 for 111103103. The 101101101 and 101106101 groups use the
            // pairs 1 and 2.
            x.Add(new MoPlanWFItem("101105", "101101101","111103103","Default",14287.874,515.95035,1,1));
            x.Add(new MoPlanWFItem("101105", "101101101","111104101","Default",19200,3594.2114292325,1,1));
            x.Add(new MoPlanWFItem("101105", "101101101","111104102","Default",11250,3235.51251961615,1,1));
            x.Add(new MoPlanWFItem("101105", "101101101","111105103","Default",7200,8294.39385894125,1,1));
            x.Add(new MoPlanWFItem("101105", "101101101","111105105","Default",3500,9383.49483340625,1,1));
            x.Add(new MoPlanWFItem("101105", "101106101","111103103","Default",14287.874,515.95035,2,2));
            x.Add(new MoPlanWFItem("101105", "101106101","111104101","Default",19200,3594.2114292325,2,2));
            x.Add(new MoPlanWFItem("101105", "101106101","111104102","Default",11250,3235.51251961615,2,2));
            x.Add(new MoPlanWFItem("101105", "101106101","111105103","Default",7200,8294.39385894125,2,2));
            x.Add(new MoPlanWFItem("101105", "101106101","111105105","Default",3500,9383.49483340625,2,2));
            // The 101107101 rows under 101105 have 0,0 as their last pair, unlike the 5,5 or 14,14
            // used for the same group in the other blocks.
            x.Add(new MoPlanWFItem("101105", "101107101","111101101","Default",278276.502,3.8125,0,0));
            x.Add(new MoPlanWFItem("101105", "101107101","111102101","Default",28435.843,78.31426,0,0));
            x.Add(new MoPlanWFItem("101105", "101107101","111103101","Default",321961.8385,492.2751,0,0));
            x.Add(new MoPlanWFItem("101105", "101107101","111103102","Default",105000,515.8551,0,0));

            // Group 101209104 lists twenty part codes from 203101101 to 203101122, leaving out
            // 203101112 and 203101118, and uses the pair 3,3. Several rows share the same second
            // value, for example 3998.741450705 on 102, 103 and 109.
            x.Add(new MoPlanWFItem("101105", "101209104","203101101","Default",843.22669,79.23376,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101102","Default",70.83816375,3998.741450705,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101103","Default",61.29984625,3998.741450705,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101104","Default",174.7514219,4425.29434968,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101105","Default",314.5261125,4434.21506554875,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101106","Default",224.7380225,4434.21506554875,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101107","Default",267.214515,4434.21506554875,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101108","Default",486.75,600,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101109","Default",6.835,3998.741450705,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101110","Default",20.505,8922.69594968,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101111","Default",91.2305,2622.793654824,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101113","Default",4.5,1500,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101114","Default",214.06,3417.65886967,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101115","Default",364,100,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101116","Default",78.49824527,56097.52,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101117","Default",166.77203033,522.1598,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101119","Default",125.195,525.00125,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101120","Default",23.16,525.00125,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101121","Default",10.865,3417.65886967,3,3));
            x.Add(new MoPlanWFItem("101105", "101209104","203101122","Default",2,250,3,3));
            // Group 101210104 repeats the twenty 101209104 rows value for value, changing only the
            // second code and the pair to 4,4.
            x.Add(new MoPlanWFItem("101105", "101210104","203101101","Default",843.22669,79.23376,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101102","Default",70.83816375,3998.741450705,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101103","Default",61.29984625,3998.741450705,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101104","Default",174.7514219,4425.29434968,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101105","Default",314.5261125,4434.21506554875,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101106","Default",224.7380225,4434.21506554875,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101107","Default",267.214515,4434.21506554875,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101108","Default",486.75,600,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101109","Default",6.835,3998.741450705,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101110","Default",20.505,8922.69594968,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101111","Default",91.2305,2622.793654824,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101113","Default",4.5,1500,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101114","Default",214.06,3417.65886967,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101115","Default",364,100,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101116","Default",78.49824527,56097.52,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101117","Default",166.77203033,522.1598,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101119","Default",125.195,525.00125,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101120","Default",23.16,525.00125,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101121","Default",10.865,3417.65886967,4,4));
            x.Add(new MoPlanWFItem("101105", "101210104","203101122","Default",2,250,4,4));

            // The 101106 block has the same values as the 101104 block, but uses the pairs 1, 3
            // and 5 in place of 1, 12 and 14.
            x.Add(new MoPlanWFItem("101106", "101101101","111103103","Default",14287.874,512,1,1));
            x.Add(new MoPlanWFItem("101106", "101101101","111104101","Default",19200,1302,1,1));
            x.Add(new MoPlanWFItem("101106", "101101101","111104102","Default",11250,1405,1,1));
            x.Add(new MoPlanWFItem("101106", "101101101","111105103","Default",7200,6955,1,1));
            x.Add(new MoPlanWFItem("101106", "101101101","111105105","Default",3500,8089,1,1));
            x.Add(new MoPlanWFItem("101106", "101106101","111103103","Default",14287.874,512,3,3));
            x.Add(new MoPlanWFItem("101106", "101106101","111104101","Default",19200,1302,3,3));
            x.Add(new MoPlanWFItem("101106", "101106101","111104102","Default",11250,1405,3,3));
            x.Add(new MoPlanWFItem("101106", "101106101","111105103","Default",7200,6955,3,3));
            x.Add(new MoPlanWFItem("101106", "101106101","111105105","Default",3500,8089,3,3));
            x.Add(new MoPlanWFItem("101106", "101107101","111101101","Default",278276.502,4,5,5));
            x.Add(new MoPlanWFItem("101106", "101107101","111102101","Default",28435.843,71,5,5));
            x.Add(new MoPlanWFItem("101106", "101107101","111103101","Default",321961.8385,471,5,5));
            x.Add(new MoPlanWFItem("101106", "101107101","111103102","Default",105000,512,5,5));
                // One call adds the complete list built above. Rows added by hand after this line
                // would not be included unless they are placed before it.
                MoPlanWFItems.AddRange(DBConn, x, true);
            }
            catch { }
        }
        /// <summary>
        /// Builds plan-percent rows as lists of strings and passes them all to UpLoadMoPlan at the
        /// end. The comment on the next line gives the nine column names in the order each inner
        /// list uses. Rows are grouped by MOCode, then by UOPMasterID and PartCode, with one row
        /// per month.
        /// </summary>
        public static void Read_MoPlanPercent(SqlConnection DBConn)
        {
            //X$MoPlanPerKey(axYM, MOCode, UOPMasterID, PartCode, AlQty, AlDay, deflag, PDType, LastUpdate)
            try
            {
                // Each inner list must hold exactly nine strings in the column order above. Text
                // fields carry their single quotes inside the string value, for example
                // "'202304'", while AlQty and AlDay are bare numbers, so UpLoadMoPlan receives the
                // quotes as part of the data. Dropping or adding a quote changes what reaches it.
                List<List<string>> x = new List<List<string>>();
                // The 101106 rows have both AlQty and AlDay set to 0 and share one LastUpdate
                // string. The same months, UOPMasterIDs and PartCodes are used again in the 101102
                // rows that follow.
                x.Add(new List<string> { "'202304'", "'101106'", "'101101101'", "'111103103'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202302'", "'101106'", "'101101101'", "'111104101'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202302'", "'101106'", "'101101101'", "'111104102'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202303'", "'101106'", "'101101101'", "'111104102'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202302'", "'101106'", "'101101101'", "'111105103'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202303'", "'101106'", "'101101101'", "'111105103'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202303'", "'101106'", "'101101101'", "'111105105'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202304'", "'101106'", "'101106101'", "'111103103'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202212'", "'101106'", "'101106101'", "'111104101'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202301'", "'101106'", "'101106101'", "'111104101'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202302'", "'101106'", "'101106101'", "'111104101'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202212'", "'101106'", "'101106101'", "'111104102'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202301'", "'101106'", "'101106101'", "'111104102'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202302'", "'101106'", "'101106101'", "'111104102'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202301'", "'101106'", "'101106101'", "'111105103'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202302'", "'101106'", "'101106101'", "'111105103'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202303'", "'101106'", "'101106101'", "'111105105'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202304'", "'101106'", "'101106101'", "'111105105'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202208'", "'101106'", "'101107101'", "'111101101'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202209'", "'101106'", "'101107101'", "'111101101'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202209'", "'101106'", "'101107101'", "'111102101'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202210'", "'101106'", "'101107101'", "'111102101'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202209'", "'101106'", "'101107101'", "'111103101'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202210'", "'101106'", "'101107101'", "'111103101'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202211'", "'101106'", "'101107101'", "'111103101'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202212'", "'101106'", "'101107101'", "'111103101'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202301'", "'101106'", "'101107101'", "'111103101'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202211'", "'101106'", "'101107101'", "'111103102'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202212'", "'101106'", "'101107101'", "'111103102'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202301'", "'101106'", "'101107101'", "'111103102'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            x.Add(new List<string> { "'202302'", "'101106'", "'101107101'", "'111103102'", "0", "0", "'Default'", "'101101'", "'20231109145207'" });
            //X$MoPlanPerKey(axYM, MOCode, UOPMasterID, PartCode, AlQty, AlDay, deflag, PDType, LastUpdate)

            x.Add(new List<string> { "'202304'", "'101102'", "'101101101'", "'111103103'", "0", "1", "'Default'", "'101101'", "'20231109151151'" });
            // For 101101101/111103103 the AlDay shares are 1 for 202304 and 0 for 202305. Rows
            // with a zero share are still listed alongside the row that carries the whole amount.
            x.Add(new List<string> { "'202305'", "'101102'", "'101101101'", "'111103103'", "0", "0", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202302'", "'101102'", "'101101101'", "'111104101'", "0", "1", "'Default'", "'101101'", "'20231109151151'" });
            // Within MOCode 101102 the AlDay values for one UOPMasterID and PartCode add up to 1
            // across the months. For example, 111104102 gets 0.8 in 202302 and 0.2 in 202303, and
            // 101107101/111103101 gets 0.2+0.3+0.3+0.2+0 over five months. Keep that total when
            // editing a share.
            x.Add(new List<string> { "'202302'", "'101102'", "'101101101'", "'111104102'", "0", "0.8", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202303'", "'101102'", "'101101101'", "'111104102'", "0", "0.2", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202302'", "'101102'", "'101101101'", "'111105103'", "0", "0.6", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202303'", "'101102'", "'101101101'", "'111105103'", "0", "0.4", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202303'", "'101102'", "'101101101'", "'111105105'", "0", "1", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202304'", "'101102'", "'101106101'", "'111103103'", "0", "1", "'Default'", "'101101'", "'20231109151151'" });
            // 101106101/111104101 is spread over three months as 0.1, 0.8 and 0.1. This is the
            // same month range, 202212 to 202302, that the 101106 rows list for this pair.
            x.Add(new List<string> { "'202212'", "'101102'", "'101106101'", "'111104101'", "0", "0.1", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202301'", "'101102'", "'101106101'", "'111104101'", "0", "0.8", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202302'", "'101102'", "'101106101'", "'111104101'", "0", "0.1", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202212'", "'101102'", "'101106101'", "'111104102'", "0", "0.1", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202301'", "'101102'", "'101106101'", "'111104102'", "0", "0.65", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202302'", "'101102'", "'101106101'", "'111104102'", "0", "0.25", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202301'", "'101102'", "'101106101'", "'111105103'", "0", "0.25", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202302'", "'101102'", "'101106101'", "'111105103'", "0", "0.75", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202303'", "'101102'", "'101106101'", "'111105105'", "0", "0.5", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202304'", "'101102'", "'101106101'", "'111105105'", "0", "0.5", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202208'", "'101102'", "'101107101'", "'111101101'", "0", "0.1", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202209'", "'101102'", "'101107101'", "'111101101'", "0", "0.9", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202209'", "'101102'", "'101107101'", "'111102101'", "0", "0.3", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202210'", "'101102'", "'101107101'", "'111102101'", "0", "0.7", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202209'", "'101102'", "'101107101'", "'111103101'", "0", "0.2", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202210'", "'101102'", "'101107101'", "'111103101'", "0", "0.3", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202211'", "'101102'", "'101107101'", "'111103101'", "0", "0.3", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202212'", "'101102'", "'101107101'", "'111103101'", "0", "0.2", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202301'", "'101102'", "'101107101'", "'111103101'", "0", "0", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202211'", "'101102'", "'101107101'", "'111103102'", "0", "0.1", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202212'", "'101102'", "'101107101'", "'111103102'", "0", "0.55", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202301'", "'101102'", "'101107101'", "'111103102'", "0", "0.35", "'Default'", "'101101'", "'20231109151151'" });
            x.Add(new List<string> { "'202302'", "'101102'", "'101107101'", "'111103102'", "0", "0", "'Default'", "'101101'", "'20231109151151'" });

            // The 101209101 part codes are each split evenly as 0.5 over two consecutive months.
            // These rows carry a LastUpdate string different from the rows above.
            x.Add(new List<string> { "'202208'", "'101102'", "'101209101'", "'201101101'", "0", "0.5", "'Default'", "'101101'", "'20231130145657'" });
            x.Add(new List<string> { "'202209'", "'101102'", "'101209101'", "'201101101'", "0", "0.5", "'Default'", "'101101'", "'20231130145657'" });
            x.Add(new List<string> { "'202209'", "'101102'", "'101209101'", "'201101103'", "0", "0.5", "'Default'", "'101101'", "'20231130145657'" });
            x.Add(new List<string> { "'202210'", "'101102'", "'101209101'", "'201101103'", "0", "0.5", "'Default'", "'101101'", "'20231130145657'" });
            x.Add(new List<string> { "'202209'", "'101102'", "'101209101'", "'201101104'", "0", "0.5", "'Default'", "'101101'", "'20231130145657'" });
            x.Add(new List<string> { "'202210'", "'101102'", "'101209101'", "'201101104'", "0", "0.5", "'Default'", "'101101'", "'20231130145657'" });

            // The 102201101 rows use the same months and 0.5 splits as the matching 201101101 and
            // 201101103 rows of 101209101, but with their own LastUpdate string.
            x.Add(new List<string> { "'202208'", "'101102'", "'102201101'", "'201101101'", "0", "0.5", "'Default'", "'101101'", "'20231130151841'" });
            x.Add(new List<string> { "'202209'", "'101102'", "'102201101'", "'201101101'", "0", "0.5", "'Default'", "'101101'", "'20231130151841'" });
            x.Add(new List<string> { "'202209'", "'101102'", "'102201101'", "'201101103'", "0", "0.5", "'Default'", "'101101'", "'20231130151841'" });
            x.Add(new List<string> { "'202210'", "'101102'", "'102201101'", "'201101103'", "0", "0.5", "'Default'", "'101101'", "'20231130151841'" });
                // UpLoadMoPlan is called once with every row, including the 101106 rows at zero
                // and the 101102 rows with shares. An exception from it ends up in the empty catch
                // below.
                UpLoadMoPlan(DBConn, x);
            }
            catch { }

        }
        /// <summary>
        /// Builds three weekly-distribution rows for month 202209 under MOCode 101102 and
        /// UOPMasterID 101107101, then uploads them through MoPlanWeeklyDists.UpLoad.
        /// </summary>
        public static void Read_MoPlanWeek(SqlConnection DBConn)
        {
            // Any exception from a constructor or from UpLoad is swallowed here, so a failed
            // upload leaves no trace for the caller.
            try
            {
                List<MoPlanWeeklyDist> x = new List<MoPlanWeeklyDist>();
                // Each row puts one value into four numeric slots and 0 into the fifth. For
                // example, 69569.125 four times sums to 278276.5, and 16098.0925 four times sums
                // to 64392.37. The "-" sits in the slot before the numbers in all three rows.
                x.Add(new MoPlanWeeklyDist("202209", "101102", "101107101", "111101101", "-", 69569.125, 69569.125, 69569.125, 69569.125, 0));
                x.Add(new MoPlanWeeklyDist("202209", "101102", "101107101", "111102101", "-", 2369.4175, 2369.4175, 2369.4175, 2369.4175, 0));
                x.Add(new MoPlanWeeklyDist("202209", "101102", "101107101", "111103101", "-", 16098.0925, 16098.0925, 16098.0925, 16098.0925, 0));
                // The list is uploaded only after all three rows have been built, so a failure
                // while building one of them means none are sent.
                MoPlanWeeklyDists.UpLoad(DBConn, x);
            }
            catch { }
        }
        /// <summary>
        /// Creates an RDCDef list and passes it straight to RDCDefs.AddRange with the flag true.
        /// Because nothing is added to the list first, the call receives zero items.
        /// </summary>
        public static void Read_ReadDCDef2(SqlConnection DBConn)
        {
            try
            {
                // Rows added here, before the AddRange call, are the only way this method passes
                // any RDCDef to it.
                List<RDCDef> x = new List<RDCDef>();
                RDCDefs.AddRange(DBConn, x, true);
            }
            catch { }
        }
    }
}
