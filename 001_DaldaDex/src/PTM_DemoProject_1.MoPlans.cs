/*
 * Supplies fixed plan data as literal values for the PTM_DemoProject_1 partial class, through four
 * static readers that take no input and share no state. Each reader builds a new list on every
 * call, so callers may call them in any order and may change what they get back without affecting
 * later calls. Read_MoPlanWFItem and Read_MoPlanPercent describe the same RpOrdr/RpItm/RpPsnArcWC
 * keys, one as typed DrareRel.MoPlanWFItem objects and the other as rows of nine strings.
 * Read_MoPlanWeek returns a few DrareRel.MoPlanWeeklyDist rows, each with five amounts, and
 * Read_ReadDCDef2 returns an empty list. Every reader wraps construction in a try whose catch
 * returns an empty list of the same type, so an exception reaches the caller as zero rows.
 */
using System.Collections.Generic;

namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        #region RBASEP_1

        /// <summary>
        /// Builds the item rows grouped by RpOrdr in the order 101102, 101104, 101105, 101106, with
        /// 19, 14, 54 and 14 rows. Inside an order, rows are grouped by RpItm, and inside an item
        /// by RpPsnArcWC in ascending order. In every row RpOpSeq equals RpItmLvl, and all rows of
        /// one order/item group share that value. For example, every 101104/101106101 row uses 12,
        /// while the same item under 101102 and 101106 uses 3 and under 101105 uses 2. Every row
        /// here has RpPsnArcGrp "Default".
        /// </summary>
        public static List<DrareRel.MoPlanWFItem> Read_MoPlanWFItem()
        {
            // The body only calls constructors with constant arguments. A bare catch takes any
            // exception thrown while the list is built, including one from the
            // DrareRel.MoPlanWFItem constructor, and the method returns nothing partial.
            try
            {
                // Only the order 101102 rows pass RpPrfZrplnTy. Rows of other orders omit it, so
                // they take the default declared on the constructor's optional parameter. The same
                // RpItm/RpPsnArcWC pair usually repeats its RpPsnArcMAt across orders, so lookups
                // must include RpOrdr. For example, 101101101/111105105 is 3631.25 under 101102
                // but 3500 under 101104, 101105 and 101106. Order 101105 also carries fractional
                // RpPsnArcMMc values (515.95035 where other orders have 512 for 111103103) and
                // uses 0 for RpOpSeq and RpItmLvl on item 101107101.
                return new List<DrareRel.MoPlanWFItem>()
                {
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101101101", RpPsnArcWC: "111103103", RpPsnArcGrp: "Default",RpPrfZrplnTy: false,RpPsnArcMAt: 14287.874, RpPsnArcMMc: 512, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101101101", RpPsnArcWC: "111104101", RpPsnArcGrp: "Default",RpPrfZrplnTy: false,RpPsnArcMAt: 19200, RpPsnArcMMc: 1302, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101101101", RpPsnArcWC: "111104102", RpPsnArcGrp: "Default",RpPrfZrplnTy: true,RpPsnArcMAt: 11250, RpPsnArcMMc: 1405, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101101101", RpPsnArcWC: "111105103", RpPsnArcGrp: "Default",RpPrfZrplnTy: false,RpPsnArcMAt: 7200, RpPsnArcMMc: 6955, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101101101", RpPsnArcWC: "111105105", RpPsnArcGrp: "Default",RpPrfZrplnTy: true,RpPsnArcMAt: 3631.25, RpPsnArcMMc: 8089, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101106101", RpPsnArcWC: "111103103", RpPsnArcGrp: "Default",RpPrfZrplnTy: false,RpPsnArcMAt: 14287.874, RpPsnArcMMc: 512, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101106101", RpPsnArcWC: "111104101", RpPsnArcGrp: "Default",RpPrfZrplnTy: false,RpPsnArcMAt: 19200, RpPsnArcMMc: 1302, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101106101", RpPsnArcWC: "111104102", RpPsnArcGrp: "Default",RpPrfZrplnTy: true,RpPsnArcMAt: 11250, RpPsnArcMMc: 1405, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101106101", RpPsnArcWC: "111105103", RpPsnArcGrp: "Default",RpPrfZrplnTy: false,RpPsnArcMAt: 7200, RpPsnArcMMc: 6955, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101106101", RpPsnArcWC: "111105105", RpPsnArcGrp: "Default",RpPrfZrplnTy: true,RpPsnArcMAt: 3500, RpPsnArcMMc: 8089, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101107101", RpPsnArcWC: "111101101", RpPsnArcGrp: "Default",RpPrfZrplnTy: true,RpPsnArcMAt: 278276.502, RpPsnArcMMc: 4, RpOpSeq: 5, RpItmLvl: 5),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101107101", RpPsnArcWC: "111102101", RpPsnArcGrp: "Default",RpPrfZrplnTy: true,RpPsnArcMAt: 28435.843, RpPsnArcMMc: 71, RpOpSeq: 5, RpItmLvl: 5),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101107101", RpPsnArcWC: "111103101", RpPsnArcGrp: "Default",RpPrfZrplnTy: false,RpPsnArcMAt: 321961.8385, RpPsnArcMMc: 471, RpOpSeq: 5, RpItmLvl: 5),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101107101", RpPsnArcWC: "111103102", RpPsnArcGrp: "Default",RpPrfZrplnTy: true,RpPsnArcMAt: 105000, RpPsnArcMMc: 512, RpOpSeq: 5, RpItmLvl: 5),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101209101", RpPsnArcWC: "201101101", RpPsnArcGrp: "Default",RpPrfZrplnTy: true,RpPsnArcMAt: 549.82,RpPsnArcMMc: 68, RpOpSeq: 6, RpItmLvl: 6),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101209101", RpPsnArcWC: "201101103", RpPsnArcGrp: "Default",RpPrfZrplnTy: true,RpPsnArcMAt: 83.815,RpPsnArcMMc: 173, RpOpSeq: 6, RpItmLvl: 6),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "101209101", RpPsnArcWC: "201101104", RpPsnArcGrp: "Default",RpPrfZrplnTy: true,RpPsnArcMAt: 668.69,RpPsnArcMMc: 1378, RpOpSeq: 6, RpItmLvl: 6),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "102201101", RpPsnArcWC: "201101101", RpPsnArcGrp: "Default",RpPrfZrplnTy: true,RpPsnArcMAt: 76,RpPsnArcMMc: 68, RpOpSeq: 16, RpItmLvl: 16),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101102", RpItm: "102201101", RpPsnArcWC: "201101103", RpPsnArcGrp: "Default",RpPrfZrplnTy: true,RpPsnArcMAt: 19.6,RpPsnArcMMc: 173, RpOpSeq: 16, RpItmLvl: 16),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101104", RpItm: "101101101", RpPsnArcWC: "111103103", RpPsnArcGrp: "Default",RpPsnArcMAt: 14287.874, RpPsnArcMMc: 512, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101104", RpItm: "101101101", RpPsnArcWC: "111104101", RpPsnArcGrp: "Default",RpPsnArcMAt: 19200, RpPsnArcMMc: 1302, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101104", RpItm: "101101101", RpPsnArcWC: "111104102", RpPsnArcGrp: "Default",RpPsnArcMAt: 11250, RpPsnArcMMc: 1405, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101104", RpItm: "101101101", RpPsnArcWC: "111105103", RpPsnArcGrp: "Default",RpPsnArcMAt: 7200, RpPsnArcMMc: 6955, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101104", RpItm: "101101101", RpPsnArcWC: "111105105", RpPsnArcGrp: "Default",RpPsnArcMAt: 3500, RpPsnArcMMc: 8089, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101104", RpItm: "101106101", RpPsnArcWC: "111103103", RpPsnArcGrp: "Default",RpPsnArcMAt: 14287.874, RpPsnArcMMc: 512, RpOpSeq: 12, RpItmLvl: 12),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101104", RpItm: "101106101", RpPsnArcWC: "111104101", RpPsnArcGrp: "Default",RpPsnArcMAt: 19200, RpPsnArcMMc: 1302, RpOpSeq: 12, RpItmLvl: 12),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101104", RpItm: "101106101", RpPsnArcWC: "111104102", RpPsnArcGrp: "Default",RpPsnArcMAt: 11250, RpPsnArcMMc: 1405, RpOpSeq: 12, RpItmLvl: 12),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101104", RpItm: "101106101", RpPsnArcWC: "111105103", RpPsnArcGrp: "Default",RpPsnArcMAt: 7200, RpPsnArcMMc: 6955, RpOpSeq: 12, RpItmLvl: 12),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101104", RpItm: "101106101", RpPsnArcWC: "111105105", RpPsnArcGrp: "Default",RpPsnArcMAt: 3500, RpPsnArcMMc: 8089, RpOpSeq: 12, RpItmLvl: 12),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101104", RpItm: "101107101", RpPsnArcWC: "111101101", RpPsnArcGrp: "Default",RpPsnArcMAt: 278276.502, RpPsnArcMMc: 4, RpOpSeq: 14, RpItmLvl: 14),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101104", RpItm: "101107101", RpPsnArcWC: "111102101", RpPsnArcGrp: "Default",RpPsnArcMAt: 28435.843, RpPsnArcMMc: 71, RpOpSeq: 14, RpItmLvl: 14),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101104", RpItm: "101107101", RpPsnArcWC: "111103101", RpPsnArcGrp: "Default",RpPsnArcMAt: 321961.8385, RpPsnArcMMc: 471, RpOpSeq: 14, RpItmLvl: 14),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101104", RpItm: "101107101", RpPsnArcWC: "111103102", RpPsnArcGrp: "Default",RpPsnArcMAt: 105000, RpPsnArcMMc: 512, RpOpSeq: 14, RpItmLvl: 14),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101101101", RpPsnArcWC: "111103103", RpPsnArcGrp: "Default",RpPsnArcMAt: 14287.874, RpPsnArcMMc: 515.95035, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101101101", RpPsnArcWC: "111104101", RpPsnArcGrp: "Default",RpPsnArcMAt: 19200, RpPsnArcMMc: 3594.21142923250, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101101101", RpPsnArcWC: "111104102", RpPsnArcGrp: "Default",RpPsnArcMAt: 11250, RpPsnArcMMc: 3235.51251961615, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101101101", RpPsnArcWC: "111105103", RpPsnArcGrp: "Default",RpPsnArcMAt: 7200, RpPsnArcMMc: 8294.39385894125, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101101101", RpPsnArcWC: "111105105", RpPsnArcGrp: "Default",RpPsnArcMAt: 3500, RpPsnArcMMc: 9383.49483340625, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101106101", RpPsnArcWC: "111103103", RpPsnArcGrp: "Default",RpPsnArcMAt: 14287.874, RpPsnArcMMc: 515.95035, RpOpSeq: 2, RpItmLvl: 2),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101106101", RpPsnArcWC: "111104101", RpPsnArcGrp: "Default",RpPsnArcMAt: 19200, RpPsnArcMMc: 3594.21142923250, RpOpSeq: 2, RpItmLvl: 2),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101106101", RpPsnArcWC: "111104102", RpPsnArcGrp: "Default",RpPsnArcMAt: 11250, RpPsnArcMMc: 3235.51251961615, RpOpSeq: 2, RpItmLvl: 2),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101106101", RpPsnArcWC: "111105103", RpPsnArcGrp: "Default",RpPsnArcMAt: 7200, RpPsnArcMMc: 8294.39385894125, RpOpSeq: 2, RpItmLvl: 2),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101106101", RpPsnArcWC: "111105105", RpPsnArcGrp: "Default",RpPsnArcMAt: 3500, RpPsnArcMMc: 9383.49483340625, RpOpSeq: 2, RpItmLvl: 2),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101107101", RpPsnArcWC: "111101101", RpPsnArcGrp: "Default",RpPsnArcMAt: 278276.502, RpPsnArcMMc: 3.8125, RpOpSeq: 0, RpItmLvl: 0),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101107101", RpPsnArcWC: "111102101", RpPsnArcGrp: "Default",RpPsnArcMAt: 28435.843, RpPsnArcMMc: 78.31426, RpOpSeq: 0, RpItmLvl: 0),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101107101", RpPsnArcWC: "111103101", RpPsnArcGrp: "Default",RpPsnArcMAt: 321961.8385, RpPsnArcMMc: 492.2751, RpOpSeq: 0, RpItmLvl: 0),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101107101", RpPsnArcWC: "111103102", RpPsnArcGrp: "Default",RpPsnArcMAt: 105000, RpPsnArcMMc: 515.8551, RpOpSeq: 0, RpItmLvl: 0),

                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101101", RpPsnArcGrp: "Default",RpPsnArcMAt: 843.22669, RpPsnArcMMc: 79.23376, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101102", RpPsnArcGrp: "Default",RpPsnArcMAt: 70.83816375, RpPsnArcMMc: 3998.74145070500, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101103", RpPsnArcGrp: "Default",RpPsnArcMAt: 61.29984625, RpPsnArcMMc: 3998.74145070500, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101104", RpPsnArcGrp: "Default",RpPsnArcMAt: 174.7514219, RpPsnArcMMc: 4425.29434968, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101105", RpPsnArcGrp: "Default",RpPsnArcMAt: 314.5261125, RpPsnArcMMc: 4434.21506554875, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101106", RpPsnArcGrp: "Default",RpPsnArcMAt: 224.7380225, RpPsnArcMMc: 4434.21506554875, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101107", RpPsnArcGrp: "Default",RpPsnArcMAt: 267.214515, RpPsnArcMMc: 4434.21506554875, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101108", RpPsnArcGrp: "Default",RpPsnArcMAt: 486.75, RpPsnArcMMc: 600, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101109", RpPsnArcGrp: "Default",RpPsnArcMAt: 6.835, RpPsnArcMMc: 3998.74145070500, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101110", RpPsnArcGrp: "Default",RpPsnArcMAt: 20.505, RpPsnArcMMc: 8922.695949680, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101111", RpPsnArcGrp: "Default",RpPsnArcMAt: 91.2305, RpPsnArcMMc: 2622.79365482400, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101113", RpPsnArcGrp: "Default",RpPsnArcMAt: 4.5, RpPsnArcMMc: 1500, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101114", RpPsnArcGrp: "Default",RpPsnArcMAt: 214.06, RpPsnArcMMc: 3417.65886967, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101115", RpPsnArcGrp: "Default",RpPsnArcMAt: 364, RpPsnArcMMc: 100, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101116", RpPsnArcGrp: "Default",RpPsnArcMAt: 78.49824527, RpPsnArcMMc: 56097.52, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101117", RpPsnArcGrp: "Default",RpPsnArcMAt: 166.77203033, RpPsnArcMMc: 522.1598, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101119", RpPsnArcGrp: "Default",RpPsnArcMAt: 125.195, RpPsnArcMMc: 525.00125, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101120", RpPsnArcGrp: "Default",RpPsnArcMAt: 23.16, RpPsnArcMMc: 525.00125, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101121", RpPsnArcGrp: "Default",RpPsnArcMAt: 10.865, RpPsnArcMMc: 3417.65886967, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101209104", RpPsnArcWC: "203101122", RpPsnArcGrp: "Default",RpPsnArcMAt: 2, RpPsnArcMMc: 250, RpOpSeq: 3, RpItmLvl: 3),


                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101101", RpPsnArcGrp: "Default",RpPsnArcMAt: 843.22669, RpPsnArcMMc: 79.23376, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101102", RpPsnArcGrp: "Default",RpPsnArcMAt: 70.83816375, RpPsnArcMMc: 3998.74145070500, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101103", RpPsnArcGrp: "Default",RpPsnArcMAt: 61.29984625, RpPsnArcMMc: 3998.74145070500, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101104", RpPsnArcGrp: "Default",RpPsnArcMAt: 174.7514219, RpPsnArcMMc: 4425.29434968, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101105", RpPsnArcGrp: "Default",RpPsnArcMAt: 314.5261125, RpPsnArcMMc: 4434.21506554875, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101106", RpPsnArcGrp: "Default",RpPsnArcMAt: 224.7380225, RpPsnArcMMc: 4434.21506554875, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101107", RpPsnArcGrp: "Default",RpPsnArcMAt: 267.214515, RpPsnArcMMc: 4434.21506554875, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101108", RpPsnArcGrp: "Default",RpPsnArcMAt: 486.75, RpPsnArcMMc: 600, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101109", RpPsnArcGrp: "Default",RpPsnArcMAt: 6.835, RpPsnArcMMc: 3998.74145070500, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101110", RpPsnArcGrp: "Default",RpPsnArcMAt: 20.505, RpPsnArcMMc: 8922.695949680, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101111", RpPsnArcGrp: "Default",RpPsnArcMAt: 91.2305, RpPsnArcMMc: 2622.79365482400, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101113", RpPsnArcGrp: "Default",RpPsnArcMAt: 4.5, RpPsnArcMMc: 1500, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101114", RpPsnArcGrp: "Default",RpPsnArcMAt: 214.06, RpPsnArcMMc: 3417.65886967, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101115", RpPsnArcGrp: "Default",RpPsnArcMAt: 364, RpPsnArcMMc: 100, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101116", RpPsnArcGrp: "Default",RpPsnArcMAt: 78.49824527, RpPsnArcMMc: 56097.52, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101117", RpPsnArcGrp: "Default",RpPsnArcMAt: 166.77203033, RpPsnArcMMc: 522.1598, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101119", RpPsnArcGrp: "Default",RpPsnArcMAt: 125.195, RpPsnArcMMc: 525.00125, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101120", RpPsnArcGrp: "Default",RpPsnArcMAt: 23.16, RpPsnArcMMc: 525.00125, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101121", RpPsnArcGrp: "Default",RpPsnArcMAt: 10.865, RpPsnArcMMc: 3417.65886967, RpOpSeq: 4, RpItmLvl: 4),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101105", RpItm: "101210104", RpPsnArcWC: "203101122", RpPsnArcGrp: "Default",RpPsnArcMAt: 2, RpPsnArcMMc: 250, RpOpSeq: 4, RpItmLvl: 4),

                        new DrareRel.MoPlanWFItem(RpOrdr: "101106", RpItm: "101101101", RpPsnArcWC: "111103103", RpPsnArcGrp: "Default",RpPsnArcMAt: 14287.874, RpPsnArcMMc: 512, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101106", RpItm: "101101101", RpPsnArcWC: "111104101", RpPsnArcGrp: "Default",RpPsnArcMAt: 19200, RpPsnArcMMc: 1302, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101106", RpItm: "101101101", RpPsnArcWC: "111104102", RpPsnArcGrp: "Default",RpPsnArcMAt: 11250, RpPsnArcMMc: 1405, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101106", RpItm: "101101101", RpPsnArcWC: "111105103", RpPsnArcGrp: "Default",RpPsnArcMAt: 7200, RpPsnArcMMc: 6955, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101106", RpItm: "101101101", RpPsnArcWC: "111105105", RpPsnArcGrp: "Default",RpPsnArcMAt: 3500, RpPsnArcMMc: 8089, RpOpSeq: 1, RpItmLvl: 1),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101106", RpItm: "101106101", RpPsnArcWC: "111103103", RpPsnArcGrp: "Default",RpPsnArcMAt: 14287.874, RpPsnArcMMc: 512, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101106", RpItm: "101106101", RpPsnArcWC: "111104101", RpPsnArcGrp: "Default",RpPsnArcMAt: 19200, RpPsnArcMMc: 1302, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101106", RpItm: "101106101", RpPsnArcWC: "111104102", RpPsnArcGrp: "Default",RpPsnArcMAt: 11250, RpPsnArcMMc: 1405, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101106", RpItm: "101106101", RpPsnArcWC: "111105103", RpPsnArcGrp: "Default",RpPsnArcMAt: 7200, RpPsnArcMMc: 6955, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101106", RpItm: "101106101", RpPsnArcWC: "111105105", RpPsnArcGrp: "Default",RpPsnArcMAt: 3500, RpPsnArcMMc: 8089, RpOpSeq: 3, RpItmLvl: 3),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101106", RpItm: "101107101", RpPsnArcWC: "111101101", RpPsnArcGrp: "Default",RpPsnArcMAt: 278276.502, RpPsnArcMMc: 4, RpOpSeq: 5, RpItmLvl: 5),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101106", RpItm: "101107101", RpPsnArcWC: "111102101", RpPsnArcGrp: "Default",RpPsnArcMAt: 28435.843, RpPsnArcMMc: 71, RpOpSeq: 5, RpItmLvl: 5),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101106", RpItm: "101107101", RpPsnArcWC: "111103101", RpPsnArcGrp: "Default",RpPsnArcMAt: 321961.8385, RpPsnArcMMc: 471, RpOpSeq: 5, RpItmLvl: 5),
                        new DrareRel.MoPlanWFItem(RpOrdr: "101106", RpItm: "101107101", RpPsnArcWC: "111103102", RpPsnArcGrp: "Default",RpPsnArcMAt: 105000, RpPsnArcMMc: 512, RpOpSeq: 5, RpItmLvl: 5),

                    };


            }
            catch
            {
                // Reached only when construction throws. The caller gets an empty list and cannot
                // tell this apart from a reader that simply had no rows.
                return new List<DrareRel.MoPlanWFItem>();
            }

        }


        /// <summary>
        /// Returns rows as lists of exactly nine strings, read by position rather than by name. In
        /// seven positions (first to fourth and seventh to ninth) the single quotes are part of the
        /// string content: the value for order 101106 is the eight-character string "'101106'". A
        /// consumer matching these rows against RpOrdr "101106" from Read_MoPlanWFItem must strip
        /// the quotes first, or plain string equality fails. The fifth and sixth positions hold
        /// bare numbers such as "0.65", which parse as decimals. Rows cover only orders 101106 and
        /// 101102, in that order, with one row per first-field value for each order/item/WC key.
        /// </summary>
        public static List<List<string>> Read_MoPlanPercent()
        {
            // As in the other readers, any exception raised while the nested lists are built is
            // absorbed by the catch below. A caller then gets an empty outer list, not rows
            // missing some of their nine fields.
            try
            {
                // The outer list is built with the copy constructor from a literal list, so the
                // returned list holds references to the same inner row lists created in this call.
                // The $ prefix has no holes to fill, so each value is a plain constant string. The
                // fifth field is "0" in every row, and for order 101106 the sixth field is also
                // "0" everywhere. For order 101102 the sixth-field values of one order/item/WC key
                // add up to 1. For example, 101101101/111104102 has 0.8 + 0.2, and
                // 101107101/111103101 has 0.2 + 0.3 + 0.3 + 0.2 + 0. The ninth field is the same
                // within each order/item block, and some adjacent blocks share it.
                return new List<List<string>>
                    (
                        new List<List<string>>()
                    {
                        new List<string>() { $"'202304'", $"'101106'", $"'101101101'", $"'111103103'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202302'", $"'101106'", $"'101101101'", $"'111104101'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202302'", $"'101106'", $"'101101101'", $"'111104102'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202303'", $"'101106'", $"'101101101'", $"'111104102'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202302'", $"'101106'", $"'101101101'", $"'111105103'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202303'", $"'101106'", $"'101101101'", $"'111105103'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202303'", $"'101106'", $"'101101101'", $"'111105105'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},

                        new List<string>() { $"'202304'", $"'101106'", $"'101106101'", $"'111103103'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202212'", $"'101106'", $"'101106101'", $"'111104101'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202301'", $"'101106'", $"'101106101'", $"'111104101'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202302'", $"'101106'", $"'101106101'", $"'111104101'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202212'", $"'101106'", $"'101106101'", $"'111104102'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202301'", $"'101106'", $"'101106101'", $"'111104102'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202302'", $"'101106'", $"'101106101'", $"'111104102'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202301'", $"'101106'", $"'101106101'", $"'111105103'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202302'", $"'101106'", $"'101106101'", $"'111105103'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202303'", $"'101106'", $"'101106101'", $"'111105105'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202304'", $"'101106'", $"'101106101'", $"'111105105'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},

                        new List<string>() { $"'202208'", $"'101106'", $"'101107101'", $"'111101101'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202209'", $"'101106'", $"'101107101'", $"'111101101'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202209'", $"'101106'", $"'101107101'", $"'111102101'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202210'", $"'101106'", $"'101107101'", $"'111102101'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202209'", $"'101106'", $"'101107101'", $"'111103101'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202210'", $"'101106'", $"'101107101'", $"'111103101'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202211'", $"'101106'", $"'101107101'", $"'111103101'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202212'", $"'101106'", $"'101107101'", $"'111103101'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202301'", $"'101106'", $"'101107101'", $"'111103101'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202211'", $"'101106'", $"'101107101'", $"'111103102'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202212'", $"'101106'", $"'101107101'", $"'111103102'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202301'", $"'101106'", $"'101107101'", $"'111103102'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},
                        new List<string>() { $"'202302'", $"'101106'", $"'101107101'", $"'111103102'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109145207'"},

                        new List<string>() { $"'202304'", $"'101102'", $"'101101101'", $"'111103103'", $"0", $"1", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202305'", $"'101102'", $"'101101101'", $"'111103103'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202302'", $"'101102'", $"'101101101'", $"'111104101'", $"0", $"1", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202302'", $"'101102'", $"'101101101'", $"'111104102'", $"0", $"0.8", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202303'", $"'101102'", $"'101101101'", $"'111104102'", $"0", $"0.2", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202302'", $"'101102'", $"'101101101'", $"'111105103'", $"0", $"0.6", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202303'", $"'101102'", $"'101101101'", $"'111105103'", $"0", $"0.4", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202303'", $"'101102'", $"'101101101'", $"'111105105'", $"0", $"1", $"'Default'", $"'101101'", $"'20231109151151'"},

                        new List<string>() { $"'202304'", $"'101102'", $"'101106101'", $"'111103103'", $"0", $"1", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202212'", $"'101102'", $"'101106101'", $"'111104101'", $"0", $"0.1", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202301'", $"'101102'", $"'101106101'", $"'111104101'", $"0", $"0.8", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202302'", $"'101102'", $"'101106101'", $"'111104101'", $"0", $"0.1", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202212'", $"'101102'", $"'101106101'", $"'111104102'", $"0", $"0.1", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202301'", $"'101102'", $"'101106101'", $"'111104102'", $"0", $"0.65", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202302'", $"'101102'", $"'101106101'", $"'111104102'", $"0", $"0.25", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202301'", $"'101102'", $"'101106101'", $"'111105103'", $"0", $"0.25", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202302'", $"'101102'", $"'101106101'", $"'111105103'", $"0", $"0.75", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202303'", $"'101102'", $"'101106101'", $"'111105105'", $"0", $"0.5", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202304'", $"'101102'", $"'101106101'", $"'111105105'", $"0", $"0.5", $"'Default'", $"'101101'", $"'20231109151151'"},


                        new List<string>() { $"'202208'", $"'101102'", $"'101107101'", $"'111101101'", $"0", $"0.1", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202209'", $"'101102'", $"'101107101'", $"'111101101'", $"0", $"0.9", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202209'", $"'101102'", $"'101107101'", $"'111102101'", $"0", $"0.3", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202210'", $"'101102'", $"'101107101'", $"'111102101'", $"0", $"0.7", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202209'", $"'101102'", $"'101107101'", $"'111103101'", $"0", $"0.2", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202210'", $"'101102'", $"'101107101'", $"'111103101'", $"0", $"0.3", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202211'", $"'101102'", $"'101107101'", $"'111103101'", $"0", $"0.3", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202212'", $"'101102'", $"'101107101'", $"'111103101'", $"0", $"0.2", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202301'", $"'101102'", $"'101107101'", $"'111103101'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202211'", $"'101102'", $"'101107101'", $"'111103102'", $"0", $"0.1", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202212'", $"'101102'", $"'101107101'", $"'111103102'", $"0", $"0.55", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202301'", $"'101102'", $"'101107101'", $"'111103102'", $"0", $"0.35", $"'Default'", $"'101101'", $"'20231109151151'"},
                        new List<string>() { $"'202302'", $"'101102'", $"'101107101'", $"'111103102'", $"0", $"0", $"'Default'", $"'101101'", $"'20231109151151'"},

                        new List<string>() { $"'202208'", $"'101102'", $"'101209101'", $"'201101101'", $"0", $"0.5", $"'Default'", $"'101101'", $"'20231130145657'"},
                        new List<string>() { $"'202209'", $"'101102'", $"'101209101'", $"'201101101'", $"0", $"0.5", $"'Default'", $"'101101'", $"'20231130145657'"},
                        new List<string>() { $"'202209'", $"'101102'", $"'101209101'", $"'201101103'", $"0", $"0.5", $"'Default'", $"'101101'", $"'20231130145657'"},
                        new List<string>() { $"'202210'", $"'101102'", $"'101209101'", $"'201101103'", $"0", $"0.5", $"'Default'", $"'101101'", $"'20231130145657'"},
                        new List<string>() { $"'202209'", $"'101102'", $"'101209101'", $"'201101104'", $"0", $"0.5", $"'Default'", $"'101101'", $"'20231130145657'"},
                        new List<string>() { $"'202210'", $"'101102'", $"'101209101'", $"'201101104'", $"0", $"0.5", $"'Default'", $"'101101'", $"'20231130145657'"},

                        new List<string>() { $"'202208'", $"'101102'", $"'102201101'", $"'201101101'", $"0", $"0.5", $"'Default'", $"'101101'", $"'20231130151841'"},
                        new List<string>() { $"'202209'", $"'101102'", $"'102201101'", $"'201101101'", $"0", $"0.5", $"'Default'", $"'101101'", $"'20231130151841'"},
                        new List<string>() { $"'202209'", $"'101102'", $"'102201101'", $"'201101103'", $"0", $"0.5", $"'Default'", $"'101101'", $"'20231130151841'"},
                        new List<string>() { $"'202210'", $"'101102'", $"'102201101'", $"'201101103'", $"0", $"0.5", $"'Default'", $"'101101'", $"'20231130151841'"},
                    }
                    );


            }
            catch
            {
                // Reached only if building a row throws. It returns a new empty outer list, so
                // callers iterating the result see zero rows rather than an exception.
                return new List<List<string>>();
            }

        }


        /// <summary>
        /// Returns three weekly rows, all for RpOrdr 101102 and RpItm 101107101, with the first
        /// field "202209" and one row per RpPsnArcWC: 111101101, 111102101 and 111103101. Here
        /// RpPsnArcGrp is "-", while the item rows use "Default", so ordinal string comparison of
        /// the group values on matching keys is false. The first field has no surrounding quotes,
        /// unlike "'202209'" in Read_MoPlanPercent, so the two sources only compare equal once the
        /// quotes are removed.
        /// </summary>
        public static List<DrareRel.MoPlanWeeklyDist> Read_MoPlanWeek()
        {
            // Construction of the three rows is guarded the same way as the other readers. Any
            // exception from a DrareRel.MoPlanWeeklyDist constructor makes the method return an
            // empty list instead.
            try
            {
                // In each row the first four amounts are equal and the fifth is 0. The row total
                // is four times one amount: 4 × 69569.125 = 278276.5 and 4 × 2369.4175 = 9477.67.
                // For the 111103101 row, 4 × 16098.0925 = 64392.37, which equals 0.2 ×
                // 321961.8385. That factor is the RpPsnArcMAt that Read_MoPlanWFItem gives for
                // order 101102/item 101107101/WC 111103101. The 0.2 is the sixth field that
                // Read_MoPlanPercent lists for that key under '202209'.
                return new List<DrareRel.MoPlanWeeklyDist>()
                {
                        new DrareRel.MoPlanWeeklyDist(RsPrdMnth: "202209", RpOrdr: "101102",RpItm: "101107101",RpPsnArcWC: "111101101",RpPsnArcGrp: "-",RsPrdWkMAt01: 69569.125, RsPrdWkMAt02: 69569.125, RsPrdWkMAt03: 69569.125, RsPrdWkMAt04: 69569.125, RsPrdWkMAt05: 0),
                        new DrareRel.MoPlanWeeklyDist(RsPrdMnth: "202209", RpOrdr: "101102",RpItm: "101107101",RpPsnArcWC: "111102101",RpPsnArcGrp: "-",RsPrdWkMAt01: 2369.4175, RsPrdWkMAt02: 2369.4175, RsPrdWkMAt03: 2369.4175, RsPrdWkMAt04: 2369.4175, RsPrdWkMAt05: 0),
                        new DrareRel.MoPlanWeeklyDist(RsPrdMnth: "202209", RpOrdr: "101102",RpItm: "101107101",RpPsnArcWC: "111103101",RpPsnArcGrp: "-",RsPrdWkMAt01: 16098.0925, RsPrdWkMAt02: 16098.0925, RsPrdWkMAt03: 16098.0925, RsPrdWkMAt04: 16098.0925, RsPrdWkMAt05: 0),
                    };


            }
            catch
            {
                // Returns an empty list when any of the three constructions throws. The caller
                // receives no weekly rows and no exception.
                return new List<DrareRel.MoPlanWeeklyDist>();
            }

        }




        /// <summary>
        /// Returns a list of CQBClasses.RDCDef objects whose initializer contains no elements. Both
        /// the normal path and the catch give Count 0 on every call, so code consuming it must
        /// handle an empty sequence, for example by not indexing the first element.
        /// </summary>
        public static List<CQBClasses.RDCDef> Read_ReadDCDef2()
        {
            // The try holds only the creation of an empty list, and the catch below returns the
            // same empty result.
            try
            {
                // The collection initializer has no entries, so this line yields a new, empty list
                // that the caller may add to freely.
                return new List<CQBClasses.RDCDef>()
                {
                    };


            }
            catch
            {
                // Gives the same empty list as the normal path, so this method's result does not
                // depend on whether the try body threw.
                return new List<CQBClasses.RDCDef>();
            }

        }


        #endregion
    }
}
