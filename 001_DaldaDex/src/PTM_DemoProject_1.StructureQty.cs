/*
 * Supplies fixed sets of StQuant records, one static method per third-position code, each building
 * a new list from literals on every call and returning it. No method reads input or shared state,
 * so they can be called in any order and any number of times, and a caller that changes a returned
 * list changes only its own copy. Each record takes three code strings, a numeric value, and then
 * the constant strings "0" and "-". The third code is the same throughout a list and differs
 * between methods. A list has either four rows (two first codes by two second codes) or sixteen
 * rows (two first codes by the eight second codes 201101101 to 201101108). If building a list
 * throws, the catch returns an empty list, so callers cannot tell a failure from an empty result.
 */
using System.Collections.Generic;
using CQBClasses;
namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        /// <summary>
        /// Rows for first codes 101209103 and 101210103 repeat the same two values: 32.171815 for
        /// 203101101 and 39.14768 for 203101102. Summing the list therefore counts each value once
        /// per first code: 2 × (32.171815 + 39.14768) = 142.63899.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_FND_RCCM35()
        {
            try
            {
                // The collection initializer adds rows in the written order, so list position
                // follows source order. That order is not the same in every method (see
                // ReadStrWFQty_VUP_ERWK_EXCS), so find rows by their codes rather than by index.
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209103","203101101","202102103",32.171815,"0","-"),
                    new StQuant("101209103","203101102","202102103",39.14768,"0","-"),
                    new StQuant("101210103","203101101","202102103",32.171815,"0","-"),
                    new StQuant("101210103","203101102","202102103",39.14768,"0","-"),
                };

                return res;
            }
            catch
            {
                // Any exception thrown while constructing the StQuant rows is caught here and
                // discarded, and an empty list is returned. A caller seeing Count == 0 cannot tell
                // a failed build from a list with no rows.
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// The values 6.761529205 for 203101101 and 9.7317402 for 203101102 are exactly half of
        /// those in ReadStrWFQty_LVUP_RET_RCCM30; for example, 6.761529205 × 2 = 13.52305841.
        /// Editing one list alone ends that match.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_RET_PCCM15()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209103","203101101","202102104",6.761529205,"0","-"),
                    new StQuant("101209103","203101102","202102104",9.7317402,"0","-"),
                    new StQuant("101210103","203101101","202102104",6.761529205,"0","-"),
                    new StQuant("101210103","203101102","202102104",9.7317402,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Same layout as the list above, with third code 202102105. For each first code the two
        /// values add to 13.52305841 + 19.4634804 = 32.98653881.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_RET_RCCM30()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209103","203101101","202102105",13.52305841,"0","-"),
                    new StQuant("101209103","203101102","202102105",19.4634804,"0","-"),
                    new StQuant("101210103","203101101","202102105",13.52305841,"0","-"),
                    new StQuant("101210103","203101102","202102105",19.4634804,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Every row carries 4.95, so here the value does not vary with either code, and the four
        /// rows total 19.8. Compare ReadStrWFQty_VUP_BEAR_TAR_PAP, where 202101101 gets 5.27
        /// instead.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_BEAR_TAR_PAP()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209103","203101101","202102106",4.95,"0","-"),
                    new StQuant("101209103","203101102","202102106",4.95,"0","-"),
                    new StQuant("101210103","203101101","202102106",4.95,"0","-"),
                    new StQuant("101210103","203101102","202102106",4.95,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// The values differ by second code, 62.03302085 against 77.558, a gap of 15.52497915. Each
        /// pair repeats unchanged for both first codes.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_BOX_SUBSM35()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209103","203101101","202102107",62.03302085,"0","-"),
                    new StQuant("101209103","203101102","202102107",77.558,"0","-"),
                    new StQuant("101210103","203101101","202102107",62.03302085,"0","-"),
                    new StQuant("101210103","203101102","202102107",77.558,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Unlike the list above, both second codes get 64.39, so the four rows total 257.56.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_BOX_SUPSM35()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209103","203101101","202102108",64.39,"0","-"),
                    new StQuant("101209103","203101102","202102108",64.39,"0","-"),
                    new StQuant("101210103","203101101","202102108",64.39,"0","-"),
                    new StQuant("101210103","203101102","202102108",64.39,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// The value 155.1 is the same in all four rows, giving 620.4 over the list for third code
        /// 202102109.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_WEAR_COAT()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209103","203101101","202102109",155.1,"0","-"),
                    new StQuant("101209103","203101102","202102109",155.1,"0","-"),
                    new StQuant("101210103","203101101","202102109",155.1,"0","-"),
                    new StQuant("101210103","203101102","202102109",155.1,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Third code 202102112 is used here, while 202102110 and 202102111 belong to the two
        /// APSLAB methods that follow, so method order in the file does not follow third-code
        /// order. Every row holds 25.05.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_CBAR_M40()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209103","203101101","202102112",25.05,"0","-"),
                    new StQuant("101209103","203101102","202102112",25.05,"0","-"),
                    new StQuant("101210103","203101101","202102112",25.05,"0","-"),
                    new StQuant("101210103","203101102","202102112",25.05,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Each row holds 8.295, so the four rows sum to 33.18.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_APSLAB_M15()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209103","203101101","202102110",8.295,"0","-"),
                    new StQuant("101209103","203101102","202102110",8.295,"0","-"),
                    new StQuant("101210103","203101101","202102110",8.295,"0","-"),
                    new StQuant("101210103","203101102","202102110",8.295,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Each row holds 24.89, so the four rows sum to 99.56.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_APSLAB_M30()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209103","203101101","202102111",24.89,"0","-"),
                    new StQuant("101209103","203101102","202102111",24.89,"0","-"),
                    new StQuant("101210103","203101101","202102111",24.89,"0","-"),
                    new StQuant("101210103","203101102","202102111",24.89,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Every row carries the value 1, so a sum over the list equals its row count, four.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_NUMBER_PAINT()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209103","203101101","202102116",1,"0","-"),
                    new StQuant("101209103","203101102","202102116",1,"0","-"),
                    new StQuant("101210103","203101101","202102116",1,"0","-"),
                    new StQuant("101210103","203101102","202102116",1,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Starts the VUP layout. The first codes end in 102 (101209102 and 101210102), the second
        /// codes are 202101101 and 202101102, and the third code is 202101113. Here 202101101 gets
        /// the larger value, 124.5797122 against 114.88975.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_FILTER_MEDIA()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209102","202101101","202101113",124.5797122,"0","-"),
                    new StQuant("101209102","202101102","202101113",114.88975,"0","-"),
                    new StQuant("101210102","202101101","202101113",124.5797122,"0","-"),
                    new StQuant("101210102","202101102","202101113",114.88975,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// The values are 203 and 187.5 per second code. The fractional 187.5 shows this argument
        /// takes non-whole numbers, even though ReadStrWFQty_LVUP_WEEP_HOLE uses only 19 and 27.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_WEEP_HOLE()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209102","202101101","202101114",203,"0","-"),
                    new StQuant("101209102","202101102","202101114",187.5,"0","-"),
                    new StQuant("101210102","202101101","202101114",203,"0","-"),
                    new StQuant("101210102","202101102","202101114",187.5,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Sixteen-row layout: 101209101 and 101210101 each pair once with every second code from
        /// 201101101 to 201101108. The 101209101 block starts with 201101108. For 101210101 that
        /// row carries 0 where 101209101 has 6.245, so the per-first-code sums are 50.8 and 44.555.
        /// The zero row is kept rather than left out, so the list still has sixteen entries.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_CUL_FLEX_APRON()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209101","201101108","201101109",6.245,"0","-"),
                    new StQuant("101209101","201101101","201101109",6.415,"0","-"),
                    new StQuant("101209101","201101102","201101109",6.245,"0","-"),
                    new StQuant("101209101","201101103","201101109",6.58,"0","-"),
                    new StQuant("101209101","201101104","201101109",6.245,"0","-"),
                    new StQuant("101209101","201101105","201101109",6.245,"0","-"),
                    new StQuant("101209101","201101106","201101109",6.245,"0","-"),
                    new StQuant("101209101","201101107","201101109",6.58,"0","-"),
                    new StQuant("101210101","201101101","201101109",6.415,"0","-"),
                    new StQuant("101210101","201101102","201101109",6.245,"0","-"),
                    new StQuant("101210101","201101103","201101109",6.58,"0","-"),
                    new StQuant("101210101","201101104","201101109",6.245,"0","-"),
                    new StQuant("101210101","201101105","201101109",6.245,"0","-"),
                    new StQuant("101210101","201101106","201101109",6.245,"0","-"),
                    new StQuant("101210101","201101107","201101109",6.58,"0","-"),
                    new StQuant("101210101","201101108","201101109",0,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Third code 201101102 also appears here as a second code, so the same string is used in
        /// both positions. The 101210101 rows are out of second-code order and give 201101101 a 0
        /// where 101209101 has 2.23, so the per-first-code sums are 17.745 and 15.515.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_CUL_STONE_MASNARY()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209101","201101101","201101102",2.23,"0","-"),
                    new StQuant("101209101","201101102","201101102",2.195,"0","-"),
                    new StQuant("101209101","201101103","201101102",2.27,"0","-"),
                    new StQuant("101209101","201101104","201101102",2.195,"0","-"),
                    new StQuant("101209101","201101105","201101102",2.195,"0","-"),
                    new StQuant("101209101","201101106","201101102",2.195,"0","-"),
                    new StQuant("101209101","201101107","201101102",2.27,"0","-"),
                    new StQuant("101209101","201101108","201101102",2.195,"0","-"),
                    new StQuant("101210101","201101107","201101102",2.27,"0","-"),
                    new StQuant("101210101","201101101","201101102",0,"0","-"),
                    new StQuant("101210101","201101102","201101102",2.195,"0","-"),
                    new StQuant("101210101","201101103","201101102",2.27,"0","-"),
                    new StQuant("101210101","201101104","201101102",2.195,"0","-"),
                    new StQuant("101210101","201101105","201101102",2.195,"0","-"),
                    new StQuant("101210101","201101108","201101102",2.195,"0","-"),
                    new StQuant("101210101","201101106","201101102",2.195,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Row order differs between the two first codes: 202101102 comes first for 101209102 and
        /// last for 101210102, so position does not identify a second code. The 202101102 value is
        /// exactly 10.5 times the one in ReadStrWFQty_VUP_FND_PCCM15 (25.07625 × 10.5 =
        /// 263.300625), and the 202101101 value matches that ratio within rounding.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_ERWK_EXCS()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209102","202101102","202101101",263.300625,"0","-"),
                    new StQuant("101209102","202101101","202101101",283.7161418,"0","-"),
                    new StQuant("101210102","202101101","202101101",283.7161418,"0","-"),
                    new StQuant("101210102","202101102","202101101",263.300625,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Uses the same interleaved order as the list above, with 27.02058494 for 202101101 and
        /// 25.07625 for 202101102. The four rows total 104.19366988.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_FND_PCCM15()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209102","202101102","202101102",25.07625,"0","-"),
                    new StQuant("101209102","202101101","202101102",27.02058494,"0","-"),
                    new StQuant("101210102","202101101","202101102",27.02058494,"0","-"),
                    new StQuant("101210102","202101102","202101102",25.07625,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Back in the LVUP layout, with third code 202102113. Here 203101102 takes the larger
        /// value (86.1052296 against 66.64571815), whereas in the VUP filter list the first second
        /// code is larger.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_FILTER_MEDIA()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209103","203101101","202102113",66.64571815,"0","-"),
                    new StQuant("101209103","203101102","202102113",86.1052296,"0","-"),
                    new StQuant("101210103","203101101","202102113",66.64571815,"0","-"),
                    new StQuant("101210103","203101102","202102113",86.1052296,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// The values 19 and 27 are whole numbers, one per second code, and the four rows sum to
        /// 92.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_WEEP_HOLE()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209103","203101101","202102114",19,"0","-"),
                    new StQuant("101209103","203101102","202102114",27,"0","-"),
                    new StQuant("101210103","203101101","202102114",19,"0","-"),
                    new StQuant("101210103","203101102","202102114",27,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// The values are 20.32 and 22.205, which give 42.525 per first code and 85.05 over the
        /// whole list.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_HSD_REIN_ALL()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209103","203101101","202102115",20.32,"0","-"),
                    new StQuant("101209103","203101102","202102115",22.205,"0","-"),
                    new StQuant("101210103","203101101","202102115",20.32,"0","-"),
                    new StQuant("101210103","203101102","202102115",22.205,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Starts the MNB layout. The first codes end in 104, the second codes are 204101101 and
        /// 204101102, and the third code 203101120 shares the 203101 prefix that the LVUP lists use
        /// for their second codes. The values are 16.87 and 6.29.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_PITCH_SLOPE()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209104","204101101","203101120",16.87,"0","-"),
                    new StQuant("101209104","204101102","203101120",6.29,"0","-"),
                    new StQuant("101210104","204101101","203101120",16.87,"0","-"),
                    new StQuant("101210104","204101102","203101120",6.29,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// The values are 7.99 for 204101101 and 2.875 for 204101102, so the four rows total 21.73.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_FILTER_PITCH()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209104","204101101","203101121",7.99,"0","-"),
                    new StQuant("101209104","204101102","203101121",2.875,"0","-"),
                    new StQuant("101210104","204101101","203101121",7.99,"0","-"),
                    new StQuant("101210104","204101102","203101121",2.875,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// As in the LVUP number-paint list, every row holds 1, here under the MNB codes and third
        /// code 203101122.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_NUMBER_PAINT()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209104","204101101","203101122",1,"0","-"),
                    new StQuant("101209104","204101102","203101122",1,"0","-"),
                    new StQuant("101210104","204101101","203101122",1,"0","-"),
                    new StQuant("101210104","204101102","203101122",1,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Each of the eight second codes has its own value, identical for both first codes. They
        /// sum to 83.815 per first code and 167.63 over the list. The 101210101 block lists
        /// 201101108 before 201101106 and 201101107.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_CUL_M15_PCC()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209101","201101101","201101103",10.51,"0","-"),
                    new StQuant("101209101","201101102","201101103",10.15,"0","-"),
                    new StQuant("101209101","201101103","201101103",11.945,"0","-"),
                    new StQuant("101209101","201101104","201101103",9.455,"0","-"),
                    new StQuant("101209101","201101105","201101103",10.635,"0","-"),
                    new StQuant("101209101","201101106","201101103",9.75,"0","-"),
                    new StQuant("101209101","201101107","201101103",11.855,"0","-"),
                    new StQuant("101209101","201101108","201101103",9.515,"0","-"),
                    new StQuant("101210101","201101101","201101103",10.51,"0","-"),
                    new StQuant("101210101","201101102","201101103",10.15,"0","-"),
                    new StQuant("101210101","201101103","201101103",11.945,"0","-"),
                    new StQuant("101210101","201101104","201101103",9.455,"0","-"),
                    new StQuant("101210101","201101105","201101103",10.635,"0","-"),
                    new StQuant("101210101","201101108","201101103",9.515,"0","-"),
                    new StQuant("101210101","201101106","201101103",9.75,"0","-"),
                    new StQuant("101210101","201101107","201101103",11.855,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Same shape and row order as the list above. Per first code the eight values add to
        /// 668.69 (the first two give 86.01 + 73.715 = 159.725), so the whole list sums to 1337.38.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_CUL_M25_RCC()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209101","201101101","201101104",86.01,"0","-"),
                    new StQuant("101209101","201101102","201101104",73.715,"0","-"),
                    new StQuant("101209101","201101103","201101104",115.275,"0","-"),
                    new StQuant("101209101","201101104","201101104",65.31,"0","-"),
                    new StQuant("101209101","201101105","201101104",79.63,"0","-"),
                    new StQuant("101209101","201101106","201101104",68.86,"0","-"),
                    new StQuant("101209101","201101107","201101104",113.87,"0","-"),
                    new StQuant("101209101","201101108","201101104",66.02,"0","-"),
                    new StQuant("101210101","201101101","201101104",86.01,"0","-"),
                    new StQuant("101210101","201101102","201101104",73.715,"0","-"),
                    new StQuant("101210101","201101103","201101104",115.275,"0","-"),
                    new StQuant("101210101","201101104","201101104",65.31,"0","-"),
                    new StQuant("101210101","201101105","201101104",79.63,"0","-"),
                    new StQuant("101210101","201101108","201101104",66.02,"0","-"),
                    new StQuant("101210101","201101106","201101104",68.86,"0","-"),
                    new StQuant("101210101","201101107","201101104",113.87,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Every row is 0.5, so the sixteen rows total 8. The 101210101 block begins at 201101104,
        /// so row order differs from the 101209101 block.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_CUL_DRAN_SPOT()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209101","201101101","201101105",0.5,"0","-"),
                    new StQuant("101209101","201101102","201101105",0.5,"0","-"),
                    new StQuant("101209101","201101103","201101105",0.5,"0","-"),
                    new StQuant("101209101","201101104","201101105",0.5,"0","-"),
                    new StQuant("101209101","201101105","201101105",0.5,"0","-"),
                    new StQuant("101209101","201101106","201101105",0.5,"0","-"),
                    new StQuant("101209101","201101107","201101105",0.5,"0","-"),
                    new StQuant("101209101","201101108","201101105",0.5,"0","-"),
                    new StQuant("101210101","201101104","201101105",0.5,"0","-"),
                    new StQuant("101210101","201101105","201101105",0.5,"0","-"),
                    new StQuant("101210101","201101108","201101105",0.5,"0","-"),
                    new StQuant("101210101","201101106","201101105",0.5,"0","-"),
                    new StQuant("101210101","201101107","201101105",0.5,"0","-"),
                    new StQuant("101210101","201101101","201101105",0.5,"0","-"),
                    new StQuant("101210101","201101102","201101105",0.5,"0","-"),
                    new StQuant("101210101","201101103","201101105",0.5,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// 201101103 and 201101107 share 6.52, 201101101 has 6.325 and the other five have 6.13.
        /// That gives 6.325 + 2 × 6.52 + 5 × 6.13 = 50.015 per first code.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_CUL_FILTER_MEDIA()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209101","201101101","201101106",6.325,"0","-"),
                    new StQuant("101209101","201101102","201101106",6.13,"0","-"),
                    new StQuant("101209101","201101103","201101106",6.52,"0","-"),
                    new StQuant("101209101","201101104","201101106",6.13,"0","-"),
                    new StQuant("101209101","201101105","201101106",6.13,"0","-"),
                    new StQuant("101209101","201101106","201101106",6.13,"0","-"),
                    new StQuant("101209101","201101107","201101106",6.52,"0","-"),
                    new StQuant("101209101","201101108","201101106",6.13,"0","-"),
                    new StQuant("101210101","201101101","201101106",6.325,"0","-"),
                    new StQuant("101210101","201101102","201101106",6.13,"0","-"),
                    new StQuant("101210101","201101103","201101106",6.52,"0","-"),
                    new StQuant("101210101","201101104","201101106",6.13,"0","-"),
                    new StQuant("101210101","201101105","201101106",6.13,"0","-"),
                    new StQuant("101210101","201101108","201101106",6.13,"0","-"),
                    new StQuant("101210101","201101106","201101106",6.13,"0","-"),
                    new StQuant("101210101","201101107","201101106",6.52,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// The constant 11 fills all sixteen rows, totalling 176 whatever the codes.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_CUL_WEEP_HOLE()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209101","201101101","201101107",11,"0","-"),
                    new StQuant("101209101","201101102","201101107",11,"0","-"),
                    new StQuant("101209101","201101103","201101107",11,"0","-"),
                    new StQuant("101209101","201101104","201101107",11,"0","-"),
                    new StQuant("101209101","201101105","201101107",11,"0","-"),
                    new StQuant("101209101","201101106","201101107",11,"0","-"),
                    new StQuant("101209101","201101107","201101107",11,"0","-"),
                    new StQuant("101209101","201101108","201101107",11,"0","-"),
                    new StQuant("101210101","201101101","201101107",11,"0","-"),
                    new StQuant("101210101","201101102","201101107",11,"0","-"),
                    new StQuant("101210101","201101103","201101107",11,"0","-"),
                    new StQuant("101210101","201101104","201101107",11,"0","-"),
                    new StQuant("101210101","201101105","201101107",11,"0","-"),
                    new StQuant("101210101","201101108","201101107",11,"0","-"),
                    new StQuant("101210101","201101106","201101107",11,"0","-"),
                    new StQuant("101210101","201101107","201101107",11,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// As in ReadStrWFQty_CUL_FLEX_APRON, the 101210101 row for 201101108 holds 0 while
        /// 101209101 has 12.48 there. The per-first-code sums are therefore 101.915 and 89.435.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_CUL_PITCH_SLOPE()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209101","201101101","201101110",12.895,"0","-"),
                    new StQuant("101209101","201101102","201101110",12.48,"0","-"),
                    new StQuant("101209101","201101103","201101110",13.31,"0","-"),
                    new StQuant("101209101","201101104","201101110",12.48,"0","-"),
                    new StQuant("101209101","201101105","201101110",12.48,"0","-"),
                    new StQuant("101209101","201101106","201101110",12.48,"0","-"),
                    new StQuant("101209101","201101107","201101110",13.31,"0","-"),
                    new StQuant("101209101","201101108","201101110",12.48,"0","-"),
                    new StQuant("101210101","201101101","201101110",12.895,"0","-"),
                    new StQuant("101210101","201101102","201101110",12.48,"0","-"),
                    new StQuant("101210101","201101103","201101110",13.31,"0","-"),
                    new StQuant("101210101","201101104","201101110",12.48,"0","-"),
                    new StQuant("101210101","201101105","201101110",12.48,"0","-"),
                    new StQuant("101210101","201101106","201101110",12.48,"0","-"),
                    new StQuant("101210101","201101107","201101110",13.31,"0","-"),
                    new StQuant("101210101","201101108","201101110",0,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Interleaved order again, with 202101102 first for 101209102. Multiplied by six, each
        /// value comes within rounding of the matching value in ReadStrWFQty_VUP_RET_RCCM30; for
        /// example, 13.27367708 × 6 = 79.64206248 against 79.6420625.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_RET_PCCM15()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209102","202101102","202101104",13.27367708,"0","-"),
                    new StQuant("101209102","202101101","202101104",14.31721496,"0","-"),
                    new StQuant("101210102","202101101","202101104",14.31721496,"0","-"),
                    new StQuant("101210102","202101102","202101104",13.27367708,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Unlike the list above, both first-code blocks put 202101101 first. Its 85.90328978 and
        /// the 79.6420625 for 202101102 sum to 165.54535228 per first code.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_RET_RCCM30()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209102","202101101","202101105",85.90328978,"0","-"),
                    new StQuant("101209102","202101102","202101105",79.6420625,"0","-"),
                    new StQuant("101210102","202101101","202101105",85.90328978,"0","-"),
                    new StQuant("101210102","202101102","202101105",79.6420625,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// 202101102 keeps the 4.95 used by every LVUP bearing row, while 202101101 has 5.27, so
        /// the four rows total 20.44.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_BEAR_TAR_PAP()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209102","202101101","202101106",5.27,"0","-"),
                    new StQuant("101209102","202101102","202101106",4.95,"0","-"),
                    new StQuant("101210102","202101101","202101106",5.27,"0","-"),
                    new StQuant("101210102","202101102","202101106",4.95,"0","-"),
                };

                return res;
            }
            catch
            {
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// The values are 146.1157762 for 202101101 and 133.0006459 for 202101102, a difference of
        /// 13.1151303. As in the other four-row lists, the pair repeats for 101209102 and
        /// 101210102.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_BOX_SUBSM35()
        {
            try
            {
                List<StQuant> res = new List<StQuant>()
                {
                    new StQuant("101209102","202101101","202101107",146.1157762,"0","-"),
                    new StQuant("101209102","202101102","202101107",133.0006459,"0","-"),
                    new StQuant("101210102","202101101","202101107",146.1157762,"0","-"),
                    new StQuant("101210102","202101102","202101107",133.0006459,"0","-"),
                };

                return res;
            }
            catch
            {
                // As in every method here, a failure returns a new empty list rather than null, so
                // callers can iterate the result without a null check.
                return new List<StQuant>();
            }
        }
    }
}
