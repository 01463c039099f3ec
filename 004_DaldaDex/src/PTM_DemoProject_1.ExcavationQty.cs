/*
 * Supplies fixed quantity data for a demo project. Three static builders each return a hard-coded
 * list of CQBClasses.ItemQuantity rows. Each row carries two code strings, a start and an end
 * station written as "whole+part", a numeric quantity and a span length. A fourth method pushes a
 * hard-coded set of CQBClasses.ItemMajorMinor rows into the static ItemMajorMinors collection and
 * hands a SqlConnection along with them. The builders read no input and no shared state, so they
 * can be called in any order and any number of times. Every method wraps its work in a try block
 * whose catch hides failures, so callers never see an exception from here.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Printing;
using DevExpress.XtraTreeList;
using DevExpress.Schedule;
using DevExpress.XtraGantt;

using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
	public static partial class PTM_DemoProject_1
	{
        /// <summary>
        /// Every row in this list uses the same code pair, "111102101" and "101107101". Only the
        /// two station strings and the two numbers change from row to row. Each call creates a new
        /// list holding new objects, so a caller may keep or change what it gets without affecting
        /// later calls or other callers.
        /// </summary>
        public static List<CQBClasses.ItemQuantity> ReadLinItemQty_EXC_Excavation_for_Road()
        {
            // The try block only builds constant rows. The catch can be reached only through an
            // exception thrown by the ItemQuantity constructor or by the list while it grows.
            try
            {
                // The rows form runs that chain end to start, but the runs themselves are not in
                // station order. The list opens at 216+600, later jumps to 201+190, and later
                // still to 200+000, so any caller that needs the stretch in order must sort the
                // rows itself. The last number equals the gap between the two stations, reading
                // each as whole part times 1000 plus the part after the plus sign. For example,
                // "216+610" to "217+400" gives 217400 − 216610 = 790. Short rows of 10 carry a
                // non-zero quantity, while the long gap rows carry zero.
                return new List<CQBClasses.ItemQuantity>
                {
                    new CQBClasses.ItemQuantity("111102101","101107101","216+600","216+610",192.822,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","216+610","217+400",0,790),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+400","217+410",180.1215,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+410","217+420",262.8855,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+420","217+430",51.6375,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+430","217+440",168.9285,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+560","217+570",60.8565,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+570","217+580",182.0235,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+580","217+590",146.361,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+590","217+600",61.059,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+600","217+610",100.902,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+610","217+620",69.8445,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+620","217+630",117.1635,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+630","217+640",125.997,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+640","217+650",147.4455,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+650","217+660",107.5125,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+660","217+670",87.9705,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+670","217+680",67.251,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+680","217+690",98.7825,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+690","217+700",138.879,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+700","217+710",191.8575,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+710","217+720",220.905,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+720","217+730",80.0025,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+730","217+740",163.8015,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+740","217+750",176.415,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+750","217+760",126.2565,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+190","201+200",131.277,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+200","201+210",157.728,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+210","201+220",87.826,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+220","201+230",122.207,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+230","201+240",165.452,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+240","201+250",132.994,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+250","201+260",54.448,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+260","201+270",93.619,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+270","201+280",130.878,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+280","202+310",0,1030),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+430","200+440",49.433,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+440","200+450",81.974,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+450","200+460",54.139,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+460","200+470",43.597,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+970","203+980",87.734,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+980","203+990",38.353,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+990","204+000",90.259,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+000","204+010",65.157,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+010","204+020",71.344,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+020","204+030",122.525,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+030","204+040",77.075,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+040","204+050",113.98,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+050","204+060",169.851,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+060","204+070",47.113,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+070","204+080",85.534,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+080","204+090",107.696,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+090","204+100",132.4,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+100","204+110",86.408,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+110","204+120",73.748,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+120","204+130",116.079,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+130","204+140",79.929,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","204+140","208+140",0,4000),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+140","208+150",147.084,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+150","208+160",128.072,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+160","208+170",87.243,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+170","208+180",150.493,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+180","208+190",52.432,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+190","208+200",144.658,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+200","208+210",85.821,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+210","208+220",111.419,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+220","208+230",50.674,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+230","208+240",160.113,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+240","208+250",96.578,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+250","208+260",80.662,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+260","208+270",160.33,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+270","208+280",88.703,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+280","208+290",164.036,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+290","208+300",132.427,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+300","208+310",68.013,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+310","208+320",150.963,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+320","208+330",43.863,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+330","208+340",34.465,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+340","208+350",145.725,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+350","208+360",44.082,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+360","208+370",119.877,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+370","208+380",153.816,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+380","208+390",59.356,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+390","208+400",71.896,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+400","208+410",98.082,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+410","208+420",98.412,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+420","208+430",142.184,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","208+430","209+820",0,1390),
                    new CQBClasses.ItemQuantity("111102101","101107101","209+820","209+830",104.267,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","209+830","209+840",35.056,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","209+840","209+850",94.571,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","209+850","209+860",129.805,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","209+860","209+870",45.15,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","209+870","213+390",0,3520),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+390","213+400",118.836,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+400","213+410",142.9845,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+410","213+420",183.6,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+420","213+430",117.6435,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+430","213+440",102.267,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+440","213+450",178.3155,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+450","213+460",185.193,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+460","213+470",69.6255,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+470","213+480",73.4415,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+310","202+320",146.647,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+320","202+330",144.246,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+330","202+340",90.496,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+340","202+350",132.86,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+350","202+360",82.993,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+360","202+370",130.158,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+370","202+380",76.05,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+380","202+390",70.835,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+390","202+690",0,300),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+690","202+700",93.709,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+700","202+710",130.283,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+710","202+720",113.986,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+720","202+730",151.4,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+730","202+740",130.263,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+740","202+750",116.597,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+750","202+760",131.8,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+760","202+770",99.918,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+770","202+780",70.465,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+780","202+790",58.532,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+790","202+800",120.288,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+800","202+810",97.663,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+810","202+820",54.696,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+820","202+830",140.711,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+830","202+840",103.346,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+840","202+850",109.385,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+850","202+860",143.635,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+860","202+870",138.94,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+870","202+880",43.89,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+880","202+890",121.773,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+890","202+900",60.439,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+900","202+910",66.576,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+910","202+920",92.161,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+920","202+930",145.757,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+930","202+940",95.285,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+940","202+950",153.442,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+950","202+960",65.211,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+960","202+970",77.315,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+970","202+980",144.52,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+980","202+990",33.898,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","202+990","203+000",82.69,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+000","203+010",111.342,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+010","203+020",49.234,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+020","203+030",70.263,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+030","203+040",44.743,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+040","203+050",150.228,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+050","203+060",79.405,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+060","203+780",0,720),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+780","203+790",71.44,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+790","203+800",103.601,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+800","203+810",59.182,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+810","203+820",136.424,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+820","203+830",97.959,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+830","203+840",61.702,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+840","203+850",84.123,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+520","217+530",98.8725,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+530","217+540",71.2905,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+540","217+550",136.7295,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+550","217+560",107.6145,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+000","200+390",0,390),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+390","200+400",115.743,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+400","200+410",65.613,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+410","200+420",50.194,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+420","200+430",83.089,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+470","200+480",47.218,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+480","200+490",107.187,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+490","200+500",110.918,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+500","200+510",68.193,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+510","200+520",86.12,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+440","217+450",195.3045,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+450","217+460",135.807,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+460","217+470",167.0955,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+470","217+480",183.3135,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+480","217+490",149.5905,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+490","217+500",121.719,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+500","217+510",170.829,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+510","217+520",115.9635,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+520","200+530",69.026,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+530","200+540",149.277,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+540","200+550",37.918,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+550","200+560",137.088,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+560","200+570",34.083,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+570","200+580",69.892,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+580","200+590",69.142,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+590","200+950",0,360),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+950","200+960",62.13,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+960","200+970",45.745,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+970","200+980",135.287,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+980","200+990",103.242,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","200+990","201+000",71.803,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+000","201+010",73.944,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+010","201+020",49.594,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+020","201+030",72.262,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+030","201+040",110.558,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+040","201+050",132.345,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+050","201+060",62.394,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+060","201+070",53.521,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+070","201+080",107.004,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+080","201+090",63.846,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+090","201+100",39.487,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+100","201+110",94.271,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+110","201+120",38.87,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+120","201+130",162.487,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+130","201+140",150.305,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+140","201+150",116.064,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+150","201+160",41.84,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+160","201+170",101.476,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+170","201+180",52.17,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","201+180","201+190",140.915,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+760","217+770",227.4195,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+770","217+780",183.1755,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+780","217+790",94.9785,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+790","217+800",72.3075,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+800","217+810",256.533,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","217+810","220+000",0,2190),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+850","203+860",144.496,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+860","203+870",155.689,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+870","203+880",75.5,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+880","203+890",42.515,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+890","203+900",84.837,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+900","203+910",61.586,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+910","203+920",63.677,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+920","203+930",154.445,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+930","203+940",106.667,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+940","203+950",134.936,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+950","203+960",141.12,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","203+960","203+970",174.536,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+480","213+490",155.9325,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+490","213+500",183.5625,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+500","213+510",138.9,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+510","213+520",184.8165,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+520","213+530",210.15,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+530","213+540",221.3925,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","213+540","214+440",0,900),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+440","214+450",82.677,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+450","214+460",186.8025,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+460","214+470",127.5465,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+470","214+480",116.0985,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+480","214+490",72.9045,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+490","214+500",114.225,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+500","214+510",175.8135,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+510","214+520",76.0875,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+520","214+530",236.46,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+530","214+540",188.301,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+540","214+550",204.7635,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+550","214+560",185.3205,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+560","214+570",188.7765,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+570","214+580",120.852,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+580","214+590",129.042,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+590","214+600",166.602,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+600","214+610",63.528,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+610","214+620",182.364,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+620","214+630",206.508,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+630","214+640",210.8655,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+640","214+650",150.6915,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+650","214+660",160.995,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+660","214+670",61.173,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+670","214+680",175.089,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+680","214+690",203.0895,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","214+690","216+580",0,1890),
                    new CQBClasses.ItemQuantity("111102101","101107101","216+580","216+590",88.242,10),
                    new CQBClasses.ItemQuantity("111102101","101107101","216+590","216+600",222.285,10),
                };
            }
            catch
            {
                // Returning an empty list instead of rethrowing means a caller cannot tell a
                // failed build from a stretch with no rows. A loop or sum over the result simply
                // sees nothing, and a total computed from it comes out as zero.
                return new List<CQBClasses.ItemQuantity>();
            }
        }

        /// <summary>
        /// Returns two rows that differ only in the second code string, "101101101" versus
        /// "101106101". Both span 200+000 to 220+000 and carry the same quantity, 14287.874. The
        /// length 20000 follows from the same reading used for the road rows: 220000 − 200000 =
        /// 20000. So each row covers the whole stretch in one piece instead of being split into
        /// 10-unit rows. As with the other builders, each call returns a new list.
        /// </summary>
        public static List<CQBClasses.ItemQuantity> ReadLinItemQty_EW_Earthen_Shoulder()
        {
            // The try block only guards the construction of the two constant rows. Any exception
            // thrown there leads to the empty list below, not to a partial list.
            try
            {
                // The quantity is repeated, not split between the two rows. A caller that adds
                // both rows gets 14287.874 × 2 = 28575.748. A caller that filters on one code pair
                // gets 14287.874. Because the values are doubles, long sums can show small
                // floating-point rounding in the last digits.
                return new List<CQBClasses.ItemQuantity>
                {
                    new CQBClasses.ItemQuantity("111103103","101101101","200+000","220+000",14287.874,20000),
                    new CQBClasses.ItemQuantity("111103103","101106101","200+000","220+000",14287.874,20000),
                };
            }
            catch
            {
                // The list is returned only after both constructor calls succeed. A failure in
                // either one discards both rows and yields this empty list.
                return new List<CQBClasses.ItemQuantity>();
            }
        }

        /// <summary>
        /// Builds five rows for the code pair "111103101" and "102101101". Its stations start at
        /// 0+000, not in the 200+000 range used by the other two builders, and every row is 1000
        /// long. Station strings are text, so comparing them as strings gives the right order only
        /// while the whole parts have the same number of digits. For example, "10+000" sorts before
        /// "9+000" under ordinal comparison. Mixing these rows with the three-digit road stations
        /// therefore calls for numeric parsing rather than string sorting.
        /// </summary>
        public static List<CQBClasses.ItemQuantity> ReadLinItemQty_Aln2()
        {
            // As in the other two builders, only constant construction sits inside the try block.
            // Any exception it raises ends in the empty list below.
            try
            {
                // These rows are in station order and chain end to start, from 0+000 to 5+000.
                // Each length matches its gap; for example, "3+000" to "4+000" gives 4000 − 3000 =
                // 1000. The quantities differ per row. Their sum is 287.8 + 120.35 + 212.7 + 245.1
                // + 138.2 = 1004.15 over a total length of 5000.
                return new List<CQBClasses.ItemQuantity>
                {
                    new CQBClasses.ItemQuantity("111103101","102101101","0+000","1+000",287.8,1000),
                    new CQBClasses.ItemQuantity("111103101","102101101","1+000","2+000",120.35,1000),
                    new CQBClasses.ItemQuantity("111103101","102101101","2+000","3+000",212.7,1000),
                    new CQBClasses.ItemQuantity("111103101","102101101","3+000","4+000",245.1,1000),
                    new CQBClasses.ItemQuantity("111103101","102101101","4+000","5+000",138.2,1000)
                };
            }
            catch
            {
                // Failure yields an empty list, the same convention as the other two builders, so
                // callers can treat all three builders alike.
                return new List<CQBClasses.ItemQuantity>();
            }
        }
        
		/// <summary>
		/// Unlike the three builders above, this method returns nothing. It works only through the
		/// static collection ItemMajorMinors, passing DBConn along with the new rows. The
		/// connection is not opened, closed or disposed here, so its state before and after the
		/// call is left to the caller and to AddRange. The rows are constants and do not depend on
		/// anything read through DBConn. Calling the method twice issues the same AddRange call
		/// twice with identical rows; the code shown has no guard against that.
		/// </summary>
		public static void ReadMajorMinor(SqlConnection DBConn)
		{
			// The empty catch swallows every exception, including any raised inside AddRange while
			// it uses DBConn. The caller gets no return value and no exception, so it cannot tell
			// from this call whether the rows were added.
			try
			{
                // AddRange is called here with two arguments, the rows and the connection. It is
                // therefore not the one-argument List<T>.AddRange but an overload or extension
                // that also receives DBConn. The first two rows use three-character keys, "-" in
                // both code columns, and a text label. The other six use six-character keys
                // beginning with "102", the key of the second row, and put "-" in the label
                // column. Their last numbers run 1 through 5, with the final two rows both at 5.
                // Those two rows also share "111105105" in the second column and differ in the
                // first and third.
                ItemMajorMinors.AddRange(new List<CQBClasses.ItemMajorMinor>
                {
                    new CQBClasses.ItemMajorMinor("101","-","-","General",1),
					new CQBClasses.ItemMajorMinor("102","-","-","Planning",2),
					new CQBClasses.ItemMajorMinor("102101","111101101","999999999","-",1),
                    new CQBClasses.ItemMajorMinor("102102","111102101","999999999","-",2),
                    new CQBClasses.ItemMajorMinor("102109","111103102","111103101","-",3),
                    new CQBClasses.ItemMajorMinor("102110","111104102","111104101","-",4),
                    new CQBClasses.ItemMajorMinor("102111","111105105","111103103","-",5),
                    new CQBClasses.ItemMajorMinor("102112","111105105","111105103","-",5)
                },DBConn);
			}
			catch{}
		}
	}
}
