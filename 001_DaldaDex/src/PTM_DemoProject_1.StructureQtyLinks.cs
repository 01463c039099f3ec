/*
 * Returns fixed, hard-coded data sets from a static partial class. Most methods build and return a
 * new list of StQuant entries, and one returns a list of STDefaultLink entries. No method takes
 * input, touches shared state or calls another, so they can run in any order and any number of
 * times, and each call hands the caller a freshly allocated list. Every list is built inside a try
 * block whose catch returns an empty list, so a caller gets either the whole set or nothing. Most
 * StQuant lists keep one third code and cross two first codes with two second codes, repeating
 * each quantity under both first codes.
 */
using CQBClasses;
using System.Collections.Generic;

namespace DaldaDex
{

    public static partial class PTM_DemoProject_1
    {

        //*1.STQty

        public static List<StQuant> ReadStrWFQty_VUP_BOX_SUPSM35()
        {
            // The try covers only the collection initializer. If any StQuant constructor throws,
            // the partly built list is dropped and the catch returns an empty one.
            try
            {
                // Holds four entries. The first code is "101209102" or "101210102", the second is
                // "202101101" or "202101102", and the third is "202101108" throughout. The
                // quantity depends only on the second code (76.745 or 72.265), so both first codes
                // carry the same figures.
                return new List<StQuant>
                {
                    new StQuant("101209102","202101101","202101108",76.745,"0","-"),
                    new StQuant("101209102","202101102","202101108",72.265,"0","-"),
                    new StQuant("101210102","202101101","202101108",76.745,"0","-"),
                    new StQuant("101210102","202101102","202101108",72.265,"0","-")
                };
            }
            catch
            {
                // The bare catch swallows every exception type and neither logs nor rethrows. An
                // empty result therefore looks the same to the caller whether construction failed
                // or there was simply no data.
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// Has the same shape as the list above, with third code "202101109". Quantities are
        /// 174.515 for "202101101" and 167.475 for "202101102", each repeated under both first
        /// codes.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_WEAR_COAT()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209102","202101101","202101109",174.515,"0","-"),
                    new StQuant("101209102","202101102","202101109",167.475,"0","-"),
                    new StQuant("101210102","202101101","202101109",174.515,"0","-"),
                    new StQuant("101210102","202101102","202101109",167.475,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// Every entry holds 5.775, so the second code does not change the value here. Summing the
        /// list gives 4 × 5.775 = 23.1.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_APSLAB_PCCM15()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209102","202101101","202101110",5.775,"0","-"),
                    new StQuant("101209102","202101102","202101110",5.775,"0","-"),
                    new StQuant("101210102","202101101","202101110",5.775,"0","-"),
                    new StQuant("101210102","202101102","202101110",5.775,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }


        /// <summary>
        /// Uses third code "202101111". All four entries hold 17.325, exactly three times the 5.775
        /// of the list above, for a list total of 69.3.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_APSLAB_RCCM30()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209102","202101101","202101111",17.325,"0","-"),
                    new StQuant("101209102","202101102","202101111",17.325,"0","-"),
                    new StQuant("101210102","202101101","202101111",17.325,"0","-"),
                    new StQuant("101210102","202101102","202101111",17.325,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// Uses third code "202101112". The quantity is 27.405 for "202101101" and 26.55 for
        /// "202101102", and the pair repeats unchanged for the second first code.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_CBAR_M40()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209102","202101101","202101112",27.405,"0","-"),
                    new StQuant("101209102","202101102","202101112",26.55,"0","-"),
                    new StQuant("101210102","202101101","202101112",27.405,"0","-"),
                    new StQuant("101210102","202101102","202101112",26.55,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }


        /// <summary>
        /// Switches to another code family: first codes "101209103"/"101210103", second codes
        /// "203101101"/"203101102" and third code "202102101". The larger quantity, 215.825, goes
        /// with "203101102".
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_ERWK_EXCS()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209103","203101101","202102101",204.365,"0","-"),
                    new StQuant("101209103","203101102","202102101",215.825,"0","-"),
                    new StQuant("101210103","203101101","202102101",204.365,"0","-"),
                    new StQuant("101210103","203101102","202102101",215.825,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }


        /// <summary>
        /// Keeps the first and second codes of the list above and changes the third to "202102102".
        /// Quantities are given to four decimal places, 19.4634 and 20.5548.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_LVUP_FND_PCCM15()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209103","203101101","202102102",19.4634,"0","-"),
                    new StQuant("101209103","203101102","202102102",20.5548,"0","-"),
                    new StQuant("101210103","203101101","202102102",19.4634,"0","-"),
                    new StQuant("101210103","203101102","202102102",20.5548,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }



        /// <summary>
        /// Returns to the "202101101"/"202101102" second codes with third code "202101115". For
        /// each first code the two entries add up to 35.890 + 33.275 = 69.165.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_HSD_REIN_ALL()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209102","202101101","202101115",35.890,"0","-"),
                    new StQuant("101209102","202101102","202101115",33.275,"0","-"),
                    new StQuant("101210102","202101101","202101115",35.890,"0","-"),
                    new StQuant("101210102","202101102","202101115",33.275,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// Starts the "101209104"/"101210104" family and lists "204101102" before "204101101" under
        /// both first codes. 46.3175 belongs to "204101102" and 44.913 to "204101101".
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_CBAR_M40()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101111",46.3175,"0","-"),
                    new StQuant("101209104","204101101","203101111",44.913,"0","-"),
                    new StQuant("101210104","204101102","203101111",46.3175,"0","-"),
                    new StQuant("101210104","204101101","203101111",44.913,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// Row order differs between the two first codes: under "101209104" the 2.5 row comes
        /// first, under "101210104" the 2.0 row does. The value for each code pair stays 2.5 for
        /// "204101102" and 2.0 for "204101101".
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_DRAN_SPOT()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101113",2.5,"0","-"),
                    new StQuant("101209104","204101101","203101113",2.0,"0","-"),
                    new StQuant("101210104","204101101","203101113",2.0,"0","-"),
                    new StQuant("101210104","204101102","203101113",2.5,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// Uses the same mixed row order as the list above. Here "204101101" holds 136.750, well
        /// above the 77.310 of "204101102", which reverses the size order of the list above.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_FILTER_MEDIA()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101114",77.310,"0","-"),
                    new StQuant("101209104","204101101","203101114",136.750,"0","-"),
                    new StQuant("101210104","204101101","203101114",136.750,"0","-"),
                    new StQuant("101210104","204101102","203101114",77.310,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// The quantities are whole numbers, 127 and 237, written as integer literals while the
        /// other lists use decimals. For each first code they add up to 364.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_WEEP_HOLE()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101115",127,"0","-"),
                    new StQuant("101209104","204101101","203101115",237,"0","-"),
                    new StQuant("101210104","204101101","203101115",237,"0","-"),
                    new StQuant("101210104","204101102","203101115",127,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// The quantities carry eight decimal places (38.61369275 for "204101102", 39.88455252 for
        /// "204101101"), and both first codes repeat the same pair.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_HSD_REIN_ALL()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101116",38.61369275,"0","-"),
                    new StQuant("101209104","204101101","203101116",39.88455252,"0","-"),
                    new StQuant("101210104","204101101","203101116",39.88455252,"0","-"),
                    new StQuant("101210104","204101102","203101116",38.61369275,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// Only the "204101102" quantity has the long fraction 29.07703033, while "204101101" holds
        /// 137.695. Both values recur unchanged under "101210104".
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_BFILL_BFILL()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101117",29.07703033,"0","-"),
                    new StQuant("101209104","204101101","203101117",137.695,"0","-"),
                    new StQuant("101210104","204101101","203101117",137.695,"0","-"),
                    new StQuant("101210104","204101102","203101117",29.07703033,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// Lists "204101101" first under both first codes. 60.635 maps to "204101101" and 64.56 to
        /// "204101102".
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_FLEX_APRON()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101101","203101119",60.635,"0","-"),
                    new StQuant("101209104","204101102","203101119",64.56,"0","-"),
                    new StQuant("101210104","204101101","203101119",60.635,"0","-"),
                    new StQuant("101210104","204101102","203101119",64.56,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// The largest list, with sixteen entries: eight second codes, "201101101" to "201101108",
        /// under each of the first codes "101209101" and "101210101", all with third code
        /// "201101108". The second half lists the codes in another order, but each keeps its value;
        /// for example, "201101103" is 9.765 in both halves. In one entry per half the second code
        /// equals the third code.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_CUL_HSD_REIN_ALL()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209101","201101101","201101108",7.28,"0","-"),
                    new StQuant("101209101","201101102","201101108",6.235,"0","-"),
                    new StQuant("101209101","201101103","201101108",9.765,"0","-"),
                    new StQuant("101209101","201101104","201101108",5.52,"0","-"),
                    new StQuant("101209101","201101105","201101108",6.735,"0","-"),
                    new StQuant("101209101","201101106","201101108",5.82,"0","-"),
                    new StQuant("101209101","201101107","201101108",9.645,"0","-"),
                    new StQuant("101209101","201101108","201101108",5.58,"0","-"),
                    new StQuant("101210101","201101103","201101108",9.765,"0","-"),
                    new StQuant("101210101","201101104","201101108",5.52,"0","-"),
                    new StQuant("101210101","201101105","201101108",6.735,"0","-"),
                    new StQuant("101210101","201101108","201101108",5.58,"0","-"),
                    new StQuant("101210101","201101106","201101108",5.82,"0","-"),
                    new StQuant("101210101","201101107","201101108",9.645,"0","-"),
                    new StQuant("101210101","201101101","201101108",7.28,"0","-"),
                    new StQuant("101210101","201101102","201101108",6.235,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }


        /// <summary>
        /// Every entry holds the quantity 1, so the four combinations of first and second codes
        /// total 4.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_NUMBER_PAINT()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209102","202101101","202101116",1,"0","-"),
                    new StQuant("101209102","202101102","202101116",1,"0","-"),
                    new StQuant("101210102","202101101","202101116",1,"0","-"),
                    new StQuant("101210102","202101102","202101116",1,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }




        /// <summary>
        /// Uses third code "203101101". The "204101102" quantity, 441.20169, has five decimal
        /// places, while "204101101" holds 402.025.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_ERWK_EXCS()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101101",441.20169,"0","-"),
                    new StQuant("101209104","204101101","203101101",402.025,"0","-"),
                    new StQuant("101210104","204101101","203101101",402.025,"0","-"),
                    new StQuant("101210104","204101102","203101101",441.20169,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }


        /// <summary>
        /// Uses third code "203101102". For each first code the entries sum to 38.43316375 + 32.405
        /// = 70.83816375.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_FND_PCCM15()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101102",38.43316375,"0","-"),
                    new StQuant("101209104","204101101","203101102",32.405,"0","-"),
                    new StQuant("101210104","204101101","203101102",32.405,"0","-"),
                    new StQuant("101210104","204101102","203101102",38.43316375,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }


        /// <summary>
        /// Uses third code "203101103", with 31.60984625 for "204101102" and 29.690 for
        /// "204101101", in the same mixed row order as the neighbouring lists.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_RET_PCCM15()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101103",31.60984625,"0","-"),
                    new StQuant("101209104","204101101","203101103",29.690,"0","-"),
                    new StQuant("101210104","204101101","203101103",29.690,"0","-"),
                    new StQuant("101210104","204101102","203101103",31.60984625,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }



        /// <summary>
        /// The first entry has a space after 56.9214219, which has no effect on the value. The
        /// other second code holds 117.830, and both figures repeat under "101210104".
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_RET_RCCM30()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101104",56.9214219, "0","-"),
                    new StQuant("101209104","204101101","203101104",117.830,"0","-"),
                    new StQuant("101210104","204101101","203101104",117.830,"0","-"),
                    new StQuant("101210104","204101102","203101104",56.9214219,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }



        /// <summary>
        /// The quantities 176.02494 for "204101102" and 138.5011725 for "204101101" each appear
        /// twice, once per first code. The blank line before the closing brace has no effect.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_FND_RCCM35()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101105",176.02494,"0","-"),
                    new StQuant("101209104","204101101","203101105",138.5011725,"0","-"),
                    new StQuant("101210104","204101101","203101105",138.5011725,"0","-"),
                    new StQuant("101210104","204101102","203101105",176.02494,"0","-")
                };

            }
            catch
            {
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// Uses third code "203101106". Here "204101101" has the larger figure, 121.935 against
        /// 102.8030225.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_SUBS_RCCM35()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101106",102.8030225,"0","-"),
                    new StQuant("101209104","204101101","203101106",121.935,"0","-"),
                    new StQuant("101210104","204101101","203101106",121.935,"0","-"),
                    new StQuant("101210104","204101102","203101106",102.8030225,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// Uses third code "203101107". Here "204101102" has the larger figure, 146.921775 against
        /// 120.29274, the reverse of the list above.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_SUPS_RCCM35()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101107",146.921775,"0","-"),
                    new StQuant("101209104","204101101","203101107",120.29274,"0","-"),
                    new StQuant("101210104","204101101","203101107",120.29274,"0","-"),
                    new StQuant("101210104","204101102","203101107",146.921775,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// Uses third code "203101108". The two second codes differ by exactly 282.975 − 203.775 =
        /// 79.2.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_WEAR_COAT()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101108",282.975,"0","-"),
                    new StQuant("101209104","204101101","203101108",203.775,"0","-"),
                    new StQuant("101210104","204101101","203101108",203.775,"0","-"),
                    new StQuant("101210104","204101102","203101108",282.975,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }

        /// <summary>
        /// The two second codes differ only slightly here, 3.43 against 3.405, a gap of 0.025.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_APSLAB_PCCM15()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101109",3.43,"0","-"),
                    new StQuant("101209104","204101101","203101109",3.405,"0","-"),
                    new StQuant("101210104","204101101","203101109",3.405,"0","-"),
                    new StQuant("101210104","204101102","203101109",3.43,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }


        /// <summary>
        /// The initializer ends with a trailing comma after the last entry, which C# accepts. The
        /// figures 10.290 and 10.215 are exactly three times the 3.43 and 3.405 of the list above.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_MNB_APSLAB_RCCM30()
        {
            try
            {
                return new List<StQuant>
                {
                    new StQuant("101209104","204101102","203101110",10.290,"0","-"),
                    new StQuant("101209104","204101101","203101110",10.215,"0","-"),
                    new StQuant("101210104","204101101","203101110",10.215,"0","-"),
                    new StQuant("101210104","204101102","203101110",10.290,"0","-"),
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }



        /// <summary>
        /// Breaks the pattern of the other lists. It uses one first code, "102201101", two second
        /// codes, "201101109" and "201101110", and three third codes, "201101101" to "201101103",
        /// giving 2 × 3 = 6 entries.
        /// </summary>
        public static List<StQuant> STQtyAln2()
        {
            try
            {
                // Its second and third codes come from the same "2011011…" range as
                // ReadStrWFQty_CUL_HSD_REIN_ALL and ReadSTDefaultLink. For example, "201101101" is
                // a second code there and a third code here.
                return new List<StQuant>
                {
                    new StQuant("102201101","201101109","201101101",37,"0","-"),
                    new StQuant("102201101","201101109","201101102",1.7,"0","-"),
                    new StQuant("102201101","201101109","201101103",9.7,"0","-"),
                    new StQuant("102201101","201101110","201101101",39,"0","-"),
                    new StQuant("102201101","201101110","201101102",1.9,"0","-"),
                    new StQuant("102201101","201101110","201101103",9.9,"0","-")
                };
            }
            catch
            {
                return new List<StQuant>();
            }
        }


        //*2.ST Default Link
        public static List<STDefaultLink> ReadSTDefaultLink()
        {
            // Uses the same all-or-nothing guard as the quantity lists: a failing STDefaultLink
            // constructor yields an empty list.
            try
            {
                // Each entry pairs a code with the one just below it, from "201101102" with
                // "201101101" up to "201101112" with "201101111". The eleven entries thus chain
                // twelve codes in a single line with no branches or gaps. Every link carries the
                // text "End-Start" and the numbers 1 and 1.
                return new List<STDefaultLink>
                {
                    new STDefaultLink("201101102","201101101","End-Start",1,1),
                    new STDefaultLink("201101103","201101102","End-Start",1,1),
                    new STDefaultLink("201101104","201101103","End-Start",1,1),
                    new STDefaultLink("201101105","201101104","End-Start",1,1),
                    new STDefaultLink("201101106","201101105","End-Start",1,1),
                    new STDefaultLink("201101107","201101106","End-Start",1,1),
                    new STDefaultLink("201101108","201101107","End-Start",1,1),
                    new STDefaultLink("201101109","201101108","End-Start",1,1),
                    new STDefaultLink("201101110","201101109","End-Start",1,1),
                    new STDefaultLink("201101111","201101110","End-Start",1,1),
                    new STDefaultLink("201101112","201101111","End-Start",1,1)
                };
            }
            catch
            {
                // An empty result here means no links at all, which a caller cannot tell apart
                // from a construction failure.
                return new List<STDefaultLink>();
            }
        }

    }
}
