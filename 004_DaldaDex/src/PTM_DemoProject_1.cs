/*
 * Seeds one demo road project into a database through the given SqlConnection. Each Read method
 * builds a fixed list of rows and hands it, with the connection, to a collection's upload method.
 * The rows are joined by string codes. Work fronts, units and resources form prefix trees, where a
 * child code is its parent code plus three digits. Chainage ranges and work-front items point at
 * nine-digit work-front codes, resources point at unit codes, and the alignment codes '101' and
 * '102' tie work fronts, KM ranges and base chainages together. Every method catches and discards
 * its own exceptions and returns nothing.
 */
using CQBClasses;
using CQBClasses.Components;
using CQLib;
using KROSS_X;
using System.Data.SqlClient;

namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        #region "--- WorkFronts ---"
        /// <summary>
        /// Builds the work-front tree for both alignments and uploads it in one call. Codes nest by
        /// prefix: '101' holds six-digit groups such as '101101', which hold nine-digit leaves such
        /// as '101101101'. Only the nine-digit leaves are given a WFUnitCode (1, 2 or 9 here). The
        /// '102' branch repeats the pattern for the secondary road. The bool column is true for the
        /// '101' root, its LHS, LHS_Structures and IDC branches, and the '102' root, and false
        /// elsewhere.
        /// </summary>
        public static void ReadWF(SqlConnection DBConn)
        {
            // Any exception, whether from a constructor or from the upload, is caught and
            // discarded, so the caller cannot tell whether the rows were sent.
            try
            {
                // Main CW

                var LdWF = new List<WorkFront>
                {
                // --- Main CW ---
                // ---- LHS
                new WorkFront("101"          ,  "Main CW"     ,  "Main CW"                   ,1  ,true ),
                new WorkFront("101101"       ,  "LHS"         ,  "Flexible LHS"              ,1  ,true  ),
                new WorkFront("101101101"    ,  "CW-LHS"      ,  "Flexible Pavement LHS"     ,2  ,true , WFUnitCode:1 ),
                new WorkFront("101101102"    ,  "SR-LHS"      ,  "SR-LHS"                    ,5  ,true , WFUnitCode:1 ),

                // ---- RHS
                new WorkFront("101106"       ,  "RHS"         ,  "RHS"                       ,2  ,false ),
                new WorkFront("101106101"    ,  "CW-RHS"      ,  "CW-RHS"                    ,8  ,false, WFUnitCode:1 ),
                new WorkFront("101106102"    ,  "SR-RHS"      ,  "SR-RHS"                    ,9  ,false, WFUnitCode:1 ),

                // ---- BHS
                new WorkFront("101107"       ,  "BHS"         ,  "Ser Road LHS"              ,3  ,false),
                new WorkFront("101107101"    ,  "EW-BHS"      ,  "EW-BHS"                    ,10 ,false, WFUnitCode:1 ),

                // --- Structures LHS
                new WorkFront("101209"       ,  "LHS_Structures" ,  "CUL LHS"                  ,4  ,true ),
                new WorkFront("101209101"    ,  "CUL-LHS"        ,  "CUL NEW CONS LHS"         ,9  ,true , WFUnitCode:2  ),
                new WorkFront("101209102"    ,  "VUP-LHS"        ,  "VUP NEWCONS LHS"          ,11 ,true , WFUnitCode:2  ),
                new WorkFront("101209103"    ,  "LVUP-LHS"       ,  "LVUP NEWCONS LHS"         ,14 ,true , WFUnitCode:2  ),
                new WorkFront("101209104"    ,  "MNB-LHS"        ,  "MNB NEWCONS LHS"          ,15 ,true , WFUnitCode:2  ),

                // --- Structures RHS
                new WorkFront("101210"       ,  "RHS_Structures" ,  "CUL RHS"                  ,5  ,false ),
                new WorkFront("101210101"    ,  "CUL-RHS"        ,  "CUL NEWCONS RHS"          ,10 ,false, WFUnitCode:2  ),
                new WorkFront("101210102"    ,  "VUP-RHS"        ,  "VUP NEWCONS RHS"          ,12 ,false, WFUnitCode:2 ),
                new WorkFront("101210103"    ,  "LVUP-RHS"       ,  "LVUP NEWCONS RHS"         ,13 ,false, WFUnitCode:2 ),
                new WorkFront("101210104"    ,  "MNB-RHS"        ,  "MNB NEWCONS RHS"          ,16 ,false, WFUnitCode:2 ),

                // --- Common Items
                new WorkFront("101901"       ,  "IDC"          ,  "IDC"                       ,6  ,true  ),
                new WorkFront("101901901"    ,  "WF-IDC-Misc"  ,  "WF-IDC-Misc"               ,1  ,true , WFUnitCode:9 ),
                new WorkFront("101901902"    ,  "WF-IDC-Camp"  ,  "WF-IDC-Camp"               ,109  ,true, WFUnitCode:9 ),

                // --- Secondary Road
                new WorkFront("102"          ,   "SR-Aln1"    ,    "SR-Aln1"              ,105    ,true    ),
                new WorkFront("102101"       ,   "Flexible"   ,    "Flexibe"              ,102    ,false   ),
                new WorkFront("102101101"    ,   "SR1"        ,    "SR1"                  ,106    ,false, WFUnitCode:1 ),

                new WorkFront("102201"       ,   "Structures" ,    "Structures"           ,104    ,false    ),
                new WorkFront("102201101"    ,   "SR1-BoxCUL" ,    "SR1-BoxCUL"           ,108    ,false, WFUnitCode:2 ),
                new WorkFront("102901"       ,   "IDC"        ,    "InDirect Costs"       ,104    ,false    )
                };

                // The list is handed over only after every row has been built, so a throwing
                // constructor means no work fronts are sent at all.
                WorkFronts.AddRange(DBConn, LdWF, true);
            }
            catch { }
        }
        #endregion

        #region "--- WFCH ---"
        /// <summary>
        /// Builds chainage ranges for nine-digit work fronts and uploads them. Each row gives a
        /// start and end chainage as 'KM+metres' text, then the same range as metre offsets from
        /// the alignment's start KM, then the work-front code and a trailing label. For example,
        /// alignment '101' starts at KM 200 in ReadKMs. So '207+000' gives (207 − 200) × 1000 + 0 =
        /// 7000, and '211+500' gives 11500. On '102', which starts at KM 0, '5+000' gives 5000.
        /// </summary>
        public static void ReadWFCH(SqlConnection DBConn)
        {
            // LHS and RHS rows mirror each other. The full-length fronts cover 200+000 to 220+000,
            // and the SR fronts ('101101102', '101106102') are split into 207+000–211+500 and
            // 216+000–220+000 with a gap between.
            try
            {
                // --- Main CW ---
                var LdWFCH = new List<WFCH>
                {

                // --- LHS
                new WFCH("200+000","220+000", 0    ,  20000,"-","101101101","1"),
                new WFCH("207+000","211+500", 7000 ,  11500,"-","101101102","4"),
                new WFCH("216+000","220+000", 16000,  20000,"-","101101102","5"),

                // --- RHS
                new WFCH("200+000","220+000",  0    ,20000,"-","101106101","2"),
                new WFCH("207+000","211+500", 7000 ,11500,"-","101106102","6"),
                new WFCH("216+000","220+000", 16000,20000,"-","101106102","7"),

                // --- BHS
                new WFCH("200+000","220+000",  0    ,20000,"-","101107101","3"),

                // --- Secondary Road
                new WFCH("0+000","5+000",  0    ,  5000,"-","102101101","10")
                
                };

                // The text and numeric chainages are passed exactly as written and nothing here
                // checks that they agree, so editing one column means editing its partner by hand.
                WFCHs.AddRange(DBConn, LdWFCH);

            }
            catch { }
        }
        #endregion

        #region "--- KMs ---"
        /// <summary>
        /// Generates kilometre records for each alignment from a start and end KM and chainage,
        /// then sets the project's start and end RD and uploads all KMs. Alignment '101' runs KM
        /// 200 to 220 and '102' runs KM 0 to 5, the same spans the WFCH ranges use.
        /// </summary>
        public static void ReadKMs(SqlConnection DBConn)
        {
            try
            {

                // --- Main Corridor ---

                // --- KMs
                KMs.xAddByRange(DBConn, "101", StartKMNo: 200, StartCHNo: 0, EndKMNo: 220, EndCHNo: 0, BorderLineWidth: 0, xIsLeftAlign: true);

                // --- KMs
                KMs.xAddByRange(DBConn, "102", StartKMNo: 0, StartCHNo: 0, EndKMNo: 5, EndCHNo: 0, BorderLineWidth: 0, xIsLeftAlign: false);

                // The project RD bounds are taken after both ranges have been added, for the
                // alignment held in gCur.WFID3 rather than for a literal code.
                GVar.PTM.Prj.StartRD = KMs.xGetPrjStartRD(gCur.WFID3);
                GVar.PTM.Prj.EndRD = KMs.xGetPrjEndRD(gCur.WFID3);
                // Uploading comes last, so an exception in either xAddByRange call or in an RD
                // lookup skips it.
                KMs.UpLoadAll(DBConn);

            }
            catch
            { }
        }
        #endregion
                
        #region "--- CHs ---"
        /// <summary>
        /// Updates base chainage records for alignments '101' and '102', the codes given to
        /// KMs.xAddByRange in ReadKMs, then uploads them all together.
        /// </summary>
        public static void ReadBaseCHs(SqlConnection DBConn)
        {
            try
            {
                // --- Main Corridor ---
                BaseCHS.xUpdateForKMNo(DBConn,"101");
                BaseCHS.xUpdateForKMNo(DBConn,"102");
                // UpLoadAll runs once after both updates, so an exception during either update
                // means nothing is uploaded.
                BaseCHS.UpLoadAll(DBConn);
            }
            catch
            { }
        }
        #endregion

        #region "--- Units ---"
        /// <summary>
        /// Uploads the unit catalogue as a two-level tree. Three-digit group rows such as '101'
        /// Length and '103' Volume sit above six-digit units. Resources later name units by these
        /// codes, for example '103104' (CUM) and '102101' (SQM).
        /// </summary>
        public static void ReadUnits(SqlConnection DBConn)
        {
            try
            {
                // '103107' (M3) is listed last yet belongs to the '103' group by its prefix, so
                // grouping comes from the code and not from list position. A new unit takes the
                // next free three-digit suffix in its group.
                var LdUnits = new List<Unit>
                {
                // --- Miscellaneous Units
                new Unit("100"    ,  "Misc"          ,  "Misc"                  , 1),
                new Unit("100101" ,  "TO"            ,  "TO"                    , 2),
                new Unit("100102" ,  "m2l"           ,  "m2l"                   , 3),
                new Unit("100103" ,  "m3l"           ,  "m3l"                   , 4),
                new Unit("100104" ,  "M2K"           ,  "M2K"                   , 5),
                new Unit("100105" ,  "MLF"           ,  "MLF"                   , 6),
                new Unit("100106" ,  "CCM"           ,  "CCM"                   , 7),
                new Unit("100107" ,  "LOC"           ,  "Location"              , 8),
                new Unit("100108" ,  "KVA"           ,  "KVA"                   , 9),
                new Unit("100109" ,  "KW"            ,  "Kilo Watt"             , 10),

                // --- Length
                new Unit("101"    ,  "Length"        ,  "Length"                , 11),
                new Unit("101101" ,  "M"             ,  "M"                     , 12),
                new Unit("101102" ,  "RMT"           ,  "Running Meter"         , 13),
                new Unit("101103" ,  "KM"            ,  "KiloMeter"             , 14),
                new Unit("101104" ,  "CM HT"         ,  "CM HT"                 , 15),
                new Unit("101105" ,  "FT"            ,  "feet"                  , 16),
                new Unit("101106" ,  "RKM"           ,  "Running Kilimeter"     , 17),

                // --- Area
                new Unit("102"    ,  "Area"          ,  "Area"                  , 18),
                new Unit("102101" ,  "SQM"           ,  "Square Meter"          , 19),
                new Unit("102103" ,  "HECT"          ,  "Hector"                , 20),
                new Unit("102104" ,  "SQFT"          ,  "Square Feet"           , 21),
                new Unit("102105" ,  "M2"            ,  "M2"                    , 21),

                // --- Volume
                new Unit("103"    ,  "Volume"        ,  "Volume"                , 22),
                new Unit("103101" ,  "L"             ,  "Litre"                 , 23),
                new Unit("103102" ,  "KL"            ,  "Kilo Litre"            , 24),
                new Unit("103104" ,  "CUM"           ,  "Cubic Meter"           , 25),
                new Unit("103105" ,  "CUC"           ,  "Cubic CM"              , 26),
                new Unit("103106" ,  "CUM.M"         ,  "Cum Per"               , 27),




                // --- Time
                new Unit("111"    ,  "Time"          ,  "Time"                  , 28),
                new Unit("111101" ,  "Day"           ,  "Day"                   , 29),
                new Unit("111102" ,  "Week"          ,  "Week"                  , 30),
                new Unit("111103" ,  "Month"         ,  "Month"                 , 31),
                new Unit("111104" ,  "Year"          ,  "Year"                  , 32),
                new Unit("111105" ,  "Hrs"           ,  "Hours"                 , 33),
                new Unit("111106" ,  "MON"           ,  "MONTH"                 , 34),
                // --- Weight
                new Unit("121"    ,  "Weight"          ,  "Weight"                , 35),
                new Unit("121101" ,  "Kg"              ,  "Kilo Gram"             , 36),
                new Unit("121102" ,  "MT"              ,  "Metric Tonne"          , 37),
                new Unit("121103" ,  "Quintal"         ,  "Quintal"               , 38),
                new Unit("121104" ,  "50Kg"            ,  "50Kg"                  , 39),

                // --- Mass Haul
                new Unit("122"    ,  "MassHaul"        ,  "MassHaul"              , 40),
                new Unit("122101" ,  "MT.KM"           ,  "MTone KM"              , 41),
                new Unit("122102" ,  "M3-KM"           ,  "M3-KM"                 , 42),
                new Unit("122103" ,  "TKM"             ,  "MT KM (MassHaul)"      , 43),
                new Unit("122104" ,  "CKM"             ,  "CUM KM (MassHaul)"     , 44),

                // --- Count
                new Unit("131"    ,  "Count"           ,  "Count"                 , 45),
                new Unit("131101" ,  "Nos"             ,  "Numbers"               , 46),
                new Unit("131102" ,  "Each"            ,  "Each"                  , 47),
                new Unit("131103" ,  "1000 Nos"        ,  "1000 Numbers"          , 48),
                new Unit("131104" ,  "LS"              ,  "LumpSum"               , 49),
                new Unit("131105" ,  "JOB"             ,  "JOB"                   , 50),
                new Unit("131106" ,  "Qty"             ,  "Qty"                   , 51),

                new Unit("131107" ,  "Set"             ,  "Set"                   , 52),
                new Unit("131108" ,  "EA"              ,  "Each"                  , 53),
                new Unit("131109" ,  "CONNECTION"      ,  "CONNECTION"            , 54),
                new Unit("131110" ,  "POLE"            ,  "POLE"                  , 55),
                new Unit("131111" ,  "PER BOLT"        ,  "Per Bolt"              , 56),
                new Unit("131112" ,  "BAG"             ,  "BAG"                   , 57),
                new Unit("131113" ,  "RS"              ,  "Rupees"                , 58),

                // --- New Added Units
                new Unit("103107"  ,  "M3"              ,  "M3"                     , 59)
                };


                Units.AddRange(DBConn, LdUnits, true);
            }
            catch { }
        }
        #endregion

        #region "--- Resources ---"
        /// <summary>
        /// Builds the resource tree and uploads it. Codes nest in three-digit steps down to twelve
        /// digits, for example '111' → '111103' → '111103101' → '111103101101'. The three- and
        /// six-digit group rows have 0 in the fifth, seventh, eighth and ninth positions and 1 in
        /// the fifteenth. The sixth argument is a unit code from ReadUnits, or '0' or '-' on some
        /// group rows.
        /// </summary>
        public static void ReadItemsLin(SqlConnection DBConn)
        {
            try
            {
                // Child layers add up to their parent in the fifth and eighth positions. Nine
                // embankment layers of 37812.7 give 340314.3, entered as 340315 on '111103101',
                // and 9 × 17379586 = 156416274 exactly. The two subgrade layers give 2 × 53463.4 =
                // 106926.8 and 2 × 71025920 = 142051840. These totals are typed in, not computed,
                // so changing a layer means changing its parent too.
                var LdResources = new List<CQBClasses.Resource>
                {
                new Resource("111"        , "RW"              , "Road Work"                          , "CnG and Excavation"  , 0             , "0"       , 0         ,0, 0     , 'Q', 1, 1, 0, 0, 1 , false, 1, ""  , "-"  ,  1),
                // --- Assign site Cleaning Work work Items
                new Resource("111101"     , "SCW"             , "Site Cleaning Work"                 , "Site Cleaning Work"  , 0             , "103104"  , 0          ,0, 0, 'Q', 1, 1, 0, 1, 1 , false, 1, ""  , "-"  ,  2),
                new Resource("111101101"  , "SCW 1.01"        , "SCW-CnG"            , "Clearing and grubbing"  , 297756         , "102101"  , 4          ,1302336, 3600, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  3 ),
                // --- Assign Excavation work Items
                new Resource("111102"     , "EXC"            , "EW Excavation"                     , "EW Excavation"           , 0          , "103104"  , 0          ,0, 0, 'Q', 1, 1, 0, 1, 1 , false, 1, ""  , "-",  4),
                new Resource("111102101"  , "EXC 1.01"       , "EXC-Excavation for Road"   , "EXC-Excavation for Road"           , 31652      , "103104"  , 71          ,2494656, 400, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  5 ),
                //// --- Assign Earth Work items
                new Resource("111103"     , "EW"            , "Earth Work"                         , "Earth Work"               , 0          , "103104"  , 0          ,0, 0, 'Q', 1, 1, 0, 1, 1 , false, 1, ""  , "-",  6),
                //// --- Assign Embankment items
                new Resource("111103101"  , "EW 1.01"       , "EW-Embankment"           , "EW-Embankment"            , 340315       , "103104"  , 471         ,156416274, 700, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  7 ),
                new Resource("111103101101"  , "EW 1.01.01"       , "EW-Emb-layer-1"          , "EW-Emb-layer-1"           , 37812.7        , "103104"  , 471         ,17379586, 700, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  7 ),
                new Resource("111103101102"  , "EW 1.01.02"      , "EW-Emb-layer-2"          , "EW-Emb-layer-2"           , 37812.7        , "103104"  , 471         ,17379586, 700, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  7 ),
                new Resource("111103101103"  , "EW 1.01.03"      , "EW-Emb-layer-3"         , "EW-Emb-layer-3"           , 37812.7        , "103104"  , 471         ,17379586, 700, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  7 ),
                new Resource("111103101104"  , "EW 1.01.04"      , "EW-Emb-layer-4"         , "EW-Emb-layer-4"           , 37812.7        , "103104"  , 471         ,17379586, 700, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  7),
                new Resource("111103101105"  , "EW 1.01.05"      , "EW-Emb-layer-5"         , "EW-Emb-layer-5"           , 37812.7        , "103104"  , 471         ,17379586, 700, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  7),
                new Resource("111103101106"  , "EW 1.01.06"      , "EW-Emb-layer-6"         , "EW-Emb-layer-6"           , 37812.7        , "103104"  , 471         ,17379586, 700, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  7),
                new Resource("111103101107"  , "EW 1.01.07"      , "EW-Emb-layer-7"         , "EW-Emb-layer-7"           , 37812.7        , "103104"  , 471         ,17379586, 700, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  7),
                new Resource("111103101108"  , "EW 1.01.08"      , "EW-Emb-layer-8"         , "EW-Emb-layer-8"           , 37812.7        , "103104"  , 471         ,17379586, 700, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  7),
                new Resource("111103101109"  , "EW 1.01.09"      , "EW-Emb-layer-9"         , "EW-Emb-layer-9"           , 37812.7        , "103104"  , 471         ,17379586, 700, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  7),
                //// --- Assign Subgrage items
                new Resource("111103102"  , "EW 1.02"       , "EW-Subgrade"          , "EW-Subgrade"         , 106926.8     , "103104"  , 512          ,142051840, 600, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  8 ),
                new Resource("111103102101"  , "EW 1.02.01"      , "EW-SG-1"        , "Construction of SG Layer 1 ."     , 53463.4  , "103104"  , 512          ,71025920, 600, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  8),
                new Resource("111103102102"  , "EW 1.02.02"      , "EW-SG-2"        ,"Construction of SG Layer 2."     , 53463.4   , "103104", 512          ,71025920, 600, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  8 ),
                //// --- Assign Earthen Shoulder Work items
                new Resource("111103103"     , "EW 1.03"    ,  "EW-Earthen Shoulder"    , "Earth Work"   , 29147.265    , "103104"  , 512         ,21848576, 500, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  9  ),
                //// --- Assign Sub base & base course items
                new Resource("111104"     , "SBC"            , "Sub Base and Base Course"          , "Sub Base and Base Course"    , 0          , "103104"  , 0          ,0, 0, 'Q', 1, 1, 0, 1, 1 , false, 1, ""  , "-",  10),
                new Resource("111104101"  , "SBC 1.01"       , "SBC-GSB"             , "SBC-GSB"           , 39110.4    , "103104"  , 1302        ,130164846, 550, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  11 ), 
                new Resource("111104102"  , "SBC 1.02"       , "SBC-WMM"           , "SBC-WMM"           , 22803.75  , "103104"  , 1405        ,148242955, 550, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  12 ), 
                //// --- Assign flexible pavement items 
                new Resource("111105"     , "FP"            , "Flexible Pavement"                 , "Flexible Pavement Work"    , 0          , "-"  , 0          ,0, 0, 'Q', 1, 1, 0, 1, 1 , false, 1, ""  , "-",  13),
                new Resource("111105103"  , "FP 1.02"       , "FP-DBM"             , "Dense Bituminous Macadam"           , 14624.64        , "103104"  , 6955        ,219444160, 100, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  14 ),
                new Resource("111105105"  , "FP 1.01"       , "FP-BC"             , "Bituminous Concrete"           , 7126        , "103104"  , 8089        ,166819447, 100, 'Q', 1, 1, 0, 1, 0 , false, 1, ""  , "-",  15 )
                };
                // Resources go through IAddRange, unlike the other collections in this class,
                // which use AddRange.
                Resources.IAddRange(DBConn, LdResources, true);
            }
            catch { }
        }
        #endregion

        #region "--- WFItem ---"
        /// <summary>
        /// Links resources to nine-digit work fronts. Each row names a work-front code, then a
        /// resource code from ReadItemsLin, then numeric values. LHS '101101101' and RHS
        /// '101106101' get the same five resources with identical values, while BHS '101107101' and
        /// the secondary road '102101101' each get their own list.
        /// </summary>
        public static void ReadWFItemLin(SqlConnection DBConn)
        {
            try
            {
                // Only nine- and twelve-digit resource codes are linked here, never the three- or
                // six-digit group codes such as '111103' or '111105'.
                var LdWFItems = new List<WFItem>
                {
                new WFItem("101101101" ,"111103103",  1, 1     , 0.3    ,  1 ,1, "-"),

                new WFItem("101101101" ,"111104101",  1, 4.8   , 0.2    ,  1 ,2, "-"),
                new WFItem("101101101" ,"111104102",  1, 3.75  ,0.15    ,  1 ,3, "-"),

                new WFItem("101101101" ,"111105103",  1, 3.6   , 0.1    ,  1 ,4, "-"),
                new WFItem("101101101" ,"111105105",  1, 3.5   ,0.05    ,  1 ,5, "-"),

                // --- RHS
                new WFItem("101106101" ,"111103103",  1, 1     , 0.3    ,  1 ,1, "-"),

                new WFItem("101106101" ,"111104101",  1, 4.8   , 0.2    ,  1 ,2, "-"),
                new WFItem("101106101" ,"111104102",  1, 3.75  ,0.15    ,  1 ,3, "-"),

                new WFItem("101106101" ,"111105103",  1, 3.6   , 0.1    ,  1 ,4, "-"),
                new WFItem("101106101" ,"111105105",  1, 3.5   ,0.05    ,  1 ,5, "-"),

                // --- BHS
                new WFItem("101107101" ,"111101101",  1, 0   , 1    ,  1 ,1, "-"),
                new WFItem("101107101" ,"111102101",  1, 0   , 1    ,  1 ,2, "-"),
                new WFItem("101107101" ,"111103101",  1, 0   , 1    ,  1 ,3, "-"),

                new WFItem("101107101" ,"111103102",  1, 10.5   , 0.5    ,  1 ,4, "-"),

                // --- Sec Road
                new WFItem("102101101" ,"111101101",  1, 7   , 1    ,  1 ,116, "-"),

                new WFItem("102101101" ,"111103101",  1, 6   , 1    ,  1 ,117, "-"),
                
                new WFItem("102101101" ,"111103102",  1, 5.5,  0.5   ,  1 ,119, "-"),
                new WFItem("102101101" ,"111103103",  1, 1.5   ,0.2   ,  1 ,118, "-"),

                new WFItem("102101101" ,"111104101",  1, 5   , 0.2   ,  1 ,120, "-"),
                new WFItem("102101101" ,"111104102",  1, 3.9   , 0.15,  1 ,121, "-"),

                new WFItem("102101101" ,"111105103",  1, 3.7   , 0.1   ,  1 ,122, "-"),
                new WFItem("102101101" ,"111105105",  1, 3.5   , 0.05  ,  1 ,123, "-")
                };

                // A string "1" is passed as the third argument instead of the bool that WorkFronts
                // and Units receive.
                WFItems.AddRange(DBConn, LdWFItems,"1");
            }
            catch { }
        }
        #endregion

        #region "--- Qty LBD ---"
        /// <summary>
        /// Uploads four rows for resource '111105105' on work front '101101101', each covering a
        /// chainage span with two pairs of values. Three spans join end to end: 205+000 to 205+900,
        /// 205+900 to 206+100, and 206+100 to 207+000. Their pairs are (3.5, 0.05) then (5, 0.05);
        /// (5, 0.05) twice; and (5, 0.05) then (3.5, 0.05). The fourth span is 212+200 to 213+500.
        /// </summary>
        public static void ReadItemQtyLBD(SqlConnection DBConn)
        {
            try
            {
                // The (3.5, 0.05) pair matches the fourth and fifth values of the WFItem joining
                // the same resource and work front. Rows are not sorted by chainage, since the
                // 212+200 row sits second.
                var LdQtyLBD = new List<QtByLBD>
                {
                new QtByLBD("111105105", "101101101", "205+000" ,"205+900"   , 3.5  ,0.05 , 5  ,0.05)

                ,new QtByLBD("111105105", "101101101", "212+200" ,"213+500"  , 3.5  ,0.05 , 5  ,0.05)

                ,new QtByLBD("111105105", "101101101", "205+900" ,"206+100"  , 5    ,0.05 , 5  ,0.05)

                ,new QtByLBD("111105105", "101101101", "206+100" ,"207+000"  , 5    ,0.05 ,3.5  ,0.05)



                };

                // QtByLBDs.AddRange gets only the connection and the list, with no trailing
                // argument.
                QtByLBDs.AddRange(DBConn, LdQtyLBD);
            }
            catch { }
        }
        #endregion

        #region "---- ItemQTY ---"
        /// <summary>
        /// Collects item quantities from five helper methods into one list and uploads them
        /// together. Each helper must return a sequence of ItemQuantity for List.AddRange to accept
        /// it.
        /// </summary>
        public static void ReadLinItemQty(SqlConnection DBConn)
        {
            try
            {
                // Starts empty so that the helpers' rows are concatenated in the order the helpers
                // are called.
                var LdItemQty = new List<ItemQuantity>();

                // The helpers run one after another. If any of them throws, control jumps to the
                // catch, the later helpers are not called and nothing is uploaded.
                LdItemQty.AddRange(ReadLinItemQty_SCW_CnG());
                LdItemQty.AddRange(ReadLinItemQty_EW_Embankment());
                LdItemQty.AddRange(ReadLinItemQty_EXC_Excavation_for_Road());
                LdItemQty.AddRange(ReadLinItemQty_EW_Earthen_Shoulder());

                // ReadLinItemQty_Aln2 is added last, after the four helpers named for the SCW-CnG,
                // EW-Embankment, EXC-Excavation for Road and EW-Earthen Shoulder resources of
                // ReadItemsLin.
                LdItemQty.AddRange(ReadLinItemQty_Aln2());
                
                

                // --- Now upload these Item Quantities
                ItemQuantitys.AddRange(DBConn, LdItemQty, true);
            }
            catch { }
        }
        #endregion
    }
}
