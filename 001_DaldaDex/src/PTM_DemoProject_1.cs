/*
 * Builds the fixed data set for one road project: work fronts, their chainage ranges, units,
 * resources, links from work fronts to resources, chainage-specific quantity records and per-item
 * quantity lists. Records refer to each other by hierarchical string codes, in which each child
 * code extends its parent's code by three digits, for example "101" to "101101" to "101101101".
 * The list readers build new lists and share no state. ReadKMs and ReadBaseCHs write through the
 * given SqlConnection and set the project start and end on GVar.PTM.Prj. Every method catches all
 * exceptions: the list readers return an empty list, and the two database methods return silently.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;

using CQBClasses;
using DaldaDex;


namespace DaldaDex
{
  public static partial class PTM_DemoProject_1
  {
    #region WorkFronts
    /// <summary>
    /// Returns the work-front tree as a flat list in which parents precede their children. Group
    /// rows such as "101", "101101" and "101209" carry 0 as the last argument, while leaf rows
    /// carry 1, 2 or 9. The leaf codes are the ones that ReadWFCH and ReadWFItemLin refer to.
    /// </summary>
    public static List<DrareRel.WorkFront> ReadWF()
    {
      try
      {
        // The fourth argument is not unique across the list: 9, 104 and 1 each appear on more than
        // one row. Any consumer that keys on it cannot assume one row per value.
        List<DrareRel.WorkFront> wfs = new List<DrareRel.WorkFront>()
        {
  new DrareRel.WorkFront("101","Main CW", "Main CW", 1, true, 0),
  new DrareRel.WorkFront("101101","LHS", "Flexible LHS", 1, true, 0),
  new DrareRel.WorkFront("101101101","CW-LHS", "Flexible Pavement LHS", 2, true, 1),
  new DrareRel.WorkFront("101101102","SR-LHS", "SR-LHS", 5, true, 1),

  new DrareRel.WorkFront("101106","RHS", "RHS", 2, false, 0),
  new DrareRel.WorkFront("101106101","CW-RHS", "CW-RHS", 8, false, 1),
  new DrareRel.WorkFront("101106102","SR-RHS", "SR-RHS", 9, false, 1),


  new DrareRel.WorkFront("101107","BHS", "Ser Road LHS", 3, false, 0),
  new DrareRel.WorkFront("101107101","EW-BHS", "EW-BHS", 10, false, 1),




	new DrareRel.WorkFront("101209","LHS_Structures","CUL LHS",4,true, 0),
	new DrareRel.WorkFront("101209101","CUL-LHS","CUL NEW CONS LHS",9,true, 2),
	new DrareRel.WorkFront("101209102","VUP-LHS","VUP NEWCONS LHS",11,true, 2),
	new DrareRel.WorkFront("101209103","LVUP-LHS","LVUP NEWCONS LHS",14,true, 2),
	new DrareRel.WorkFront("101209104","MNB-LHS","MNB NEWCONS LHS",15,true, 2),

	new DrareRel.WorkFront("101210","RHS_Structures","CUL RHS",5,false, 0),
	new DrareRel.WorkFront("101210101","CUL-RHS","CUL NEWCONS RHS",10,false, 2),
	new DrareRel.WorkFront("101210102","VUP-RHS","VUP NEWCONS RHS",12,false, 2),
	new DrareRel.WorkFront("101210103","LVUP-RHS","LVUP NEWCONS RHS",13,false, 2),
	new DrareRel.WorkFront("101210104","MNB-RHS","MNB NEWCONS RHS",16,false, 2),

  new DrareRel.WorkFront("101901","IDC", "IDC",6,true, 0),
  new DrareRel.WorkFront("101901901","WF-IDC-Misc", "WF-IDC-Misc", 1, true, 9),
  new DrareRel.WorkFront("101901902","WF-IDC-Camp", "WF-IDC-Camp", 109, true, 9),

  new DrareRel.WorkFront("102","SR-Aln1", "SR-Aln1", 105, true, 0),
  new DrareRel.WorkFront("102101","Flexible", "Flexibe", 102, false, 0),


  new DrareRel.WorkFront("102101101","SR1", "SR1", 106, false, 1),
  new DrareRel.WorkFront("102201","Structures", "Structures", 104, false, 0),
  new DrareRel.WorkFront("102201101","SR1-BoxCUL", "SR1-BoxCUL", 108, false, 2),

	new DrareRel.WorkFront("102901","IDC","InDirect Costs",104,false, 0),
        };

        return (wfs);
      }
      catch
      {
        // Construction can fail only inside a constructor, and then the caller gets an empty list
        // rather than the rows built so far.
        List<DrareRel.WorkFront> wfs = new List<DrareRel.WorkFront>();
        return (wfs);
      }
    }
    #endregion

    #region WFCHS
    /// <summary>
    /// Returns the chainage ranges of the leaf work fronts, each tied to its front by the sixth
    /// argument and given its own string id in the seventh. One front can own several ranges:
    /// "101101102" has 7000 to 11500 and 16000 to 20000.
    /// </summary>
    public static List<DrareRel.WFCH> ReadWFCH()
    {
      try
      {
        // The numeric pair restates the text chainages in metres measured from the alignment's
        // first km, as ReadKMs sets it. For alignment 101, which starts at 200, "207+000" gives
        // (207 - 200) * 1000 + 0 = 7000. For alignment 102, which starts at 0, "5+000" gives 5000.
        List<DrareRel.WFCH> _WFCH_s = new List<DrareRel.WFCH>()

        {
  new DrareRel.WFCH("200+000","220+000",0, 20000,"-","101101101","1"),
  new DrareRel.WFCH("207+000","211+500",7000,11500,"-","101101102","4"),
  new DrareRel.WFCH("216+000","220+000",16000, 20000,"-","101101102","5"),

  new DrareRel.WFCH("200+000","220+000",0, 20000,"-","101106101","2"),
  new DrareRel.WFCH("207+000","211+500",7000,11500,"-","101106102","6"),
  new DrareRel.WFCH("216+000","220+000",16000, 20000,"-","101106102","7"),

  new DrareRel.WFCH("200+000","220+000",0, 20000,"-","101107101","3"),

  new DrareRel.WFCH("0+000","5+000",0, 5000,"-","102101101","10"),
        };

        return (_WFCH_s);
      }
      catch
      {
        List<DrareRel.WFCH> _WFCH_s = new List<DrareRel.WFCH>();
        return (_WFCH_s);
      }
    }
    #endregion

    #region KMs
    /// <summary>
    /// Registers the km ranges of both alignments, derives the project start and end from them, and
    /// then uploads the km table. The steps run in order, so the start and end are read only after
    /// both ranges exist.
    /// </summary>
    public static void ReadKMs(SqlConnection DBConn)
    {

      try
      {
        #region KMs Initial2 (TrunkRoad)
        // Alignment "101" covers km 200 m 0 to km 220 m 0, and alignment "102" covers km 0 m 0 to
        // km 5 m 0. These match the text chainages used in ReadWFCH.
        KMs.xAddByRange(DBConn, "101", 200 , 0, 220, 0, Convert.ToDouble(0), true);
        KMs.xAddByRange(DBConn, "102", 0 , 0, 5, 0, Convert.ToDouble(0), false);
        // If any earlier call throws, these assignments and the upload are skipped, and the empty
        // catch gives the caller no sign of it.
        GVar.PTM.Prj.StartRD = KMs.xGetPrjStartRD(gCur.WFID3);
        GVar.PTM.Prj.EndRD = KMs.xGetPrjEndRD(gCur.WFID3);

        // The upload comes last, so it sends both ranges at once.
        KMs.UpLoadAll(DBConn);
        #endregion  
        
      }

      catch
      {

      }
    }
    #endregion

    #region BaseCHS
    /// <summary>
    /// Updates the base chainages for the same two alignment codes that ReadKMs registers, then
    /// uploads them in a single call. As in ReadKMs, a failure part-way stops the remaining calls
    /// without telling the caller.
    /// </summary>
    public static void ReadBaseCHs(SqlConnection DBConn)
    {

      try
      {
        BaseCHS.xUpdateForKMNo(DBConn, "101");
        BaseCHS.xUpdateForKMNo(DBConn, "102");
        BaseCHS.UpLoadAll(DBConn);

      }

      catch
      {

      }
    }
    #endregion
    #region Units
    /// <summary>
    /// Returns the unit catalogue, grouped under three-digit parent codes such as "101" Length and
    /// "103" Volume. Resources in ReadItemsLin name their unit by these codes: "103104" is CUM and
    /// "102101" is SQM.
    /// </summary>
    public static List<CQBClasses.Unit> ReadUnits()
    {
      try
      {
        // The last row, "103107" M3, sits in the Volume code group but follows the Count rows,
        // with the next sequence value, 59. The list order therefore does not follow the codes.
        List<CQBClasses.Unit> uts = new List<CQBClasses.Unit>()
        {
new CQBClasses.Unit("100","Misc","Misc", 1),
new CQBClasses.Unit("100101","TO","TO", 2),
new CQBClasses.Unit("100102","m2l","m2l", 3),
new CQBClasses.Unit("100103","m3l","m3l", 4),
new CQBClasses.Unit("100104","M2K","M2K", 5),
new CQBClasses.Unit("100105","MLF","MLF", 6),
new CQBClasses.Unit("100106","CCM","CCM", 7),
new CQBClasses.Unit("100107","LOC","Location", 8),
new CQBClasses.Unit("100108","KVA","KVA", 9),
new CQBClasses.Unit("100109","KW","Kilo Watt", 10),
new CQBClasses.Unit("101","Length","Length", 11),
new CQBClasses.Unit("101101","M","M", 12),
new CQBClasses.Unit("101102","RMT","Running Meter", 13),
new CQBClasses.Unit("101103","KM","KiloMeter", 14),
new CQBClasses.Unit("101104","CM HT","CM HT", 15),
new CQBClasses.Unit("101105","FT","feet", 16),
new CQBClasses.Unit("101106","RKM","Running Kilimeter", 17),
new CQBClasses.Unit("102","Area","Area", 18),
new CQBClasses.Unit("102101","SQM","Square Meter", 19),
new CQBClasses.Unit("102103","HECT","Hector", 20),
new CQBClasses.Unit("102104","SQFT","Square Feet", 21),
new CQBClasses.Unit("102105","M2","M2", 21),
new CQBClasses.Unit("103","Volume","Volume", 22),
new CQBClasses.Unit("103101","L","Litre", 23),
new CQBClasses.Unit("103102","KL","Kilo Litre", 24),
new CQBClasses.Unit("103104","CUM","Cubic Meter", 25),
new CQBClasses.Unit("103105","CUC","Cubic CM", 26),
new CQBClasses.Unit("103106","CUM.M","Cum Per", 27),

new CQBClasses.Unit("111","Time","Time", 28),
new CQBClasses.Unit("111101","Day","Day", 29),
new CQBClasses.Unit("111102","Week","Week", 30),
new CQBClasses.Unit("111103","Month","Month", 31),
new CQBClasses.Unit("111104","Year","Year", 32),
new CQBClasses.Unit("111105","Hrs","Hours", 33),
new CQBClasses.Unit("111106","MON","MONTH", 34),

new CQBClasses.Unit("121","Weight","Weight", 35),
new CQBClasses.Unit("121101","Kg","Kilo Gram", 36),
new CQBClasses.Unit("121102","MT","Metric Tonne", 37),
new CQBClasses.Unit("121103","Quintal","Quintal", 38),
new CQBClasses.Unit("121104","50Kg","50Kg", 39),

new CQBClasses.Unit("122","MassHaul","MassHaul", 40),
new CQBClasses.Unit("122101","MT.KM","MTone KM", 41),
new CQBClasses.Unit("122102","M3-KM","M3-KM", 42),
new CQBClasses.Unit("122103","TKM","MT KM (MassHaul)", 43),
new CQBClasses.Unit("122104","CKM","CUM KM (MassHaul)", 44),

new CQBClasses.Unit("131","Count","Count", 45),
new CQBClasses.Unit("131101","Nos","Numbers", 46),
new CQBClasses.Unit("131102","Each","Each", 47),
new CQBClasses.Unit("131103","1000 Nos","1000 Numbers", 48),
new CQBClasses.Unit("131104","LS","LumpSum", 49),
new CQBClasses.Unit("131105","JOB","JOB", 50),
new CQBClasses.Unit("131106","Qty","Qty", 51),
new CQBClasses.Unit("131107","Set","Set", 52),
new CQBClasses.Unit("131108","EA","Each", 53),
new CQBClasses.Unit("131109","CONNECTION","CONNECTION", 54),
new CQBClasses.Unit("131110","POLE","POLE", 55),
new CQBClasses.Unit("131111","PER BOLT","Per Bolt", 56),
new CQBClasses.Unit("131112","BAG","BAG", 57),
new CQBClasses.Unit("131113","RS","Rupees", 58),

new CQBClasses.Unit("103107","M3","M3",59)
 };
        return (uts);
      }
      catch
      {
        List<CQBClasses.Unit> uts = new List<CQBClasses.Unit>();
        return (uts);
      }
    }
    #endregion
    #region Items
    /// <summary>
    /// Returns the resource tree for the linear works. In group rows, quantity, rate and amount are
    /// 0 and the fifteenth argument is 1; leaf rows carry real figures and 0 there. The root "111"
    /// alone has 0 in the fourteenth argument and "0" as its unit code.
    /// </summary>
    public static List<CQBClasses.Resource> ReadItemsLin()
    {
      // The amount argument is stored as given and is not always quantity times rate. "SCW 1.01"
      // has 297756 at a rate of 4 but an amount of 1302336.
      try
      {
        // The nine embankment layers, "EW 1.01.01" to "EW 1.01.09", keep their parent's sequence
        // value, 7; layers split their parent's quantity and amount evenly (106926.8 into 53463.4).
        List<CQBClasses.Resource> its = new List<CQBClasses.Resource>()
        {
        new CQBClasses.Resource("111","RW","Road Work","CnG and Excavation", 0, "0",0,0,0,'Q',1,1,0,0,1,false,1,"","-",1,true),
        new CQBClasses.Resource("111101","SCW","Site Cleaning Work","Site Cleaning Work", 0, "103104",0,0,0,'Q',1,1,0,1,1,false,1,"","-",2,true),
        new CQBClasses.Resource("111101101","SCW 1.01","SCW-CnG","Clearing and grubbing", 297756.00, "102101",4.00,1302336.00,3600,'Q',1,1,0,1,0, false,1,"","-",3,true),
        new CQBClasses.Resource("111102","EXC","EW Excavation","EW Excavation", 0, "103104",0,0,0,'Q',1,1,0,1,1,false,1,"","-",4,true),
        new CQBClasses.Resource("111102101","EXC 1.01","EXC-Excavation for Road","EXC-Excavation for Road", 31652, "103104",71,2494656,400,'Q',1,1,0,1,0, false,1,"","-",5,true),
        new CQBClasses.Resource("111103","EW","Earth Work","Earth Work", 0, "103104",0,0,0,'Q',1,1,0,1,1,false,1,"","-",6,true),
        new CQBClasses.Resource("111103101","EW 1.01","EW-Embankment","EW-Embankment", 340315.00, "103104",471,156416274.00,700,'Q',1,1,0,1,0,false,1,"","-",7,true),
      	new CQBClasses.Resource("111103101101","EW 1.01.01","EW-Emb-layer-1","EW-Emb-layer-1",37812.7,"103104",471,17379586.00,700,'Q',1,1,0,1,0,false,1,"","-",7,true),
      	new CQBClasses.Resource("111103101102","EW 1.01.02","EW-Emb-layer-2","EW-Emb-layer-2",37812.7,"103104",471,17379586.00,700,'Q',1,1,0,1,0,false,1,"","-",7,true),
      	new CQBClasses.Resource("111103101103","EW 1.01.03","EW-Emb-layer-3","EW-Emb-layer-3",37812.7,"103104",471,17379586.00,700,'Q',1,1,0,1,0,false,1,"","-",7,true),
      	new CQBClasses.Resource("111103101104","EW 1.01.04","EW-Emb-layer-4","EW-Emb-layer-4",37812.7,"103104",471,17379586.00,700,'Q',1,1,0,1,0,false,1,"","-",7,true),
      	new CQBClasses.Resource("111103101105","EW 1.01.05","EW-Emb-layer-5","EW-Emb-layer-5",37812.7,"103104",471,17379586.00,700,'Q',1,1,0,1,0,false,1,"","-",7,true),
      	new CQBClasses.Resource("111103101106","EW 1.01.06","EW-Emb-layer-6","EW-Emb-layer-6",37812.7,"103104",471,17379586.00,700,'Q',1,1,0,1,0,false,1,"","-",7,true),
      	new CQBClasses.Resource("111103101107","EW 1.01.07","EW-Emb-layer-7","EW-Emb-layer-7",37812.7,"103104",471,17379586.00,700,'Q',1,1,0,1,0,false,1,"","-",7,true),
      	new CQBClasses.Resource("111103101108","EW 1.01.08","EW-Emb-layer-8","EW-Emb-layer-8",37812.7,"103104",471,17379586.00,700,'Q',1,1,0,1,0,false,1,"","-",7,true),
      	new CQBClasses.Resource("111103101109","EW 1.01.09","EW-Emb-layer-9","EW-Emb-layer-9",37812.7,"103104",471,17379586.00,700,'Q',1,1,0,1,0,false,1,"","-",7,true),
        new CQBClasses.Resource("111103102","EW 1.02","EW-Subgrade","EW-Subgrade", 106926.80, "103104",512,142051840.00,600,'Q',1,1,0,1,0,false,1,"","-",8,true),
      	new CQBClasses.Resource("111103102101","EW 1.02.01","EW-SG-1","Construction of SG Layer 1 .",53463.4,"103104",512,71025920.00,600,'Q',1,1,0,1,0,false,1,"","-",8,true),
      	new CQBClasses.Resource("111103102102","EW 1.02.02","EW-SG-2","Construction of SG Layer 2.",53463.4,"103104",512,71025920.00,600,'Q',1,1,0,1,0,false,1,"","-",8,true),
        new CQBClasses.Resource("111103103","EW 1.03","EW-Earthen Shoulder","Earth Work", 29147.265, "103104",512,21848576.00,500,'Q',1,1,0,1,0, false,1,"","-",9,true),
        new CQBClasses.Resource("111104","SBC","Sub Base and Base Course","Sub Base and Base Course", 0, "103104",0,0,0,'Q',1,1,0,1,1,false,1,"","-",10,true),
        new CQBClasses.Resource("111104101","SBC 1.01","SBC-GSB","SBC-GSB", 39110.4, "103104",1302,130164846,550,'Q',1,1,0,1,0,false,1,"","-",11,true),
        new CQBClasses.Resource("111104102","SBC 1.02","SBC-WMM","SBC-WMM", 22803.75, "103104",1405,148242955,550,'Q',1,1,0,1,0,false,1,"","-",12,true),
        new CQBClasses.Resource("111105","FP","Flexible Pavement","Flexible Pavement Work", 0, "-",0,0,0,'Q',1,1,0,1,1,false,1,"","-",13,true),
        new CQBClasses.Resource("111105103","FP 1.02","FP-DBM","Dense Bituminous Macadam", 14624.640, "103104",6955,219444160,100,'Q',1,1,0,1,0,false,1,"","-",14,true),
        new CQBClasses.Resource("111105105","FP 1.01","FP-BC","Bituminous Concrete", 7126, "103104",8089,166819447,100,'Q',1,1,0,1,0,false,1,"","-",15,true),




        };

        return (its);
      }
      catch
      {
        List<CQBClasses.Resource> its = new List<CQBClasses.Resource>();
        return (its);
      }
    }
    #endregion
    #region WFItems
    /// <summary>
    /// Links each leaf work front to the resources built on it. The first code must match a ReadWF
    /// leaf and the second a ReadItemsLin resource. The last integer is an order value within the
    /// front: for "102101101" it runs from 116 to 123 but not in list order, because 119 comes
    /// before 118.
    /// </summary>
    public static List<DrareRel.WFItem> ReadWFItemLin()
    {
      try
      {
        // Fronts "101101101" and "101106101" share identical five-row sets, so a change to one is
        // usually mirrored in the other. Front "101107101" carries 0 in the fourth argument for
        // three of its four rows.
        List<DrareRel.WFItem> wfItems = new List<DrareRel.WFItem>()
        {

  new DrareRel.WFItem("101101101","111103103",1,1,0.3,1,1,"-"),
  new DrareRel.WFItem("101101101","111104101",1,4.8,0.2,1,2,"-"),
  new DrareRel.WFItem("101101101","111104102",1,3.75,0.15,1,3,"-"),
  new DrareRel.WFItem("101101101","111105103",1,3.6,0.1,1,4,"-"),
  new DrareRel.WFItem("101101101","111105105",1,3.5,0.05,1,5,"-"),

  new DrareRel.WFItem("101106101","111103103",1,1,0.3,1,1,"-"),
  new DrareRel.WFItem("101106101","111104101",1,4.8,0.2,1,2,"-"),
  new DrareRel.WFItem("101106101","111104102",1,3.75,0.15,1,3,"-"),
  new DrareRel.WFItem("101106101","111105103",1,3.6,0.1,1,4,"-"),
  new DrareRel.WFItem("101106101","111105105",1,3.5,0.05,1,5,"-"),

  new DrareRel.WFItem("101107101","111101101",1,0,1.0,1,1,"-"),
  new DrareRel.WFItem("101107101","111102101",1,0,1.0,1,2,"-"),
  new DrareRel.WFItem("101107101","111103101",1,0,1.0,1,3,"-"),
  new DrareRel.WFItem("101107101","111103102",1,10.5,0.5,1,4,"-"),

  new DrareRel.WFItem("102101101","111101101",1,7,1.0,1,116,"-"),
  new DrareRel.WFItem("102101101","111103101",1,6,1.0,1,117,"-"),
  new DrareRel.WFItem("102101101","111103102",1,5.5,0.5,1,119,"-"),
  new DrareRel.WFItem("102101101","111103103",1,1.5,0.2,1,118,"-"),
  new DrareRel.WFItem("102101101","111104101",1,5,0.2,1,120,"-"),
  new DrareRel.WFItem("102101101","111104102",1,3.9,0.15,1,121,"-"),
  new DrareRel.WFItem("102101101","111105103",1,3.7,0.1,1,122,"-"),
  new DrareRel.WFItem("102101101","111105105",1,3.5,0.05,1,123,"-"),

        };

        return (wfItems);
      }
      catch
      {
        List<DrareRel.WFItem> wfItems = new List<DrareRel.WFItem>();
        return (wfItems);
      }
    }
    #endregion
    #region ItemQtyLBD
    /// <summary>
    /// Returns chainage-bounded records for resource "111105105" on front "101101101". Each record
    /// gives a value pair for the start and one for the end of its range. The first pair in the
    /// first record, 3.5 and 0.05, equals the pair that ReadWFItemLin gives for that link.
    /// </summary>
    public static List<CQBClasses.QtByLBD> ReadItemQtyLBD()
    {
      try
      {
        // The first, third and fourth records join end to end. From 205+000 to 205+900 the value
        // goes from 3.5 to 5, from 205+900 to 206+100 it holds at 5, and from 206+100 to 207+000
        // it goes from 5 back to 3.5. The record from 212+200 to 213+500 rises from 3.5 to 5 and
        // has no record after it.
        List<CQBClasses.QtByLBD> Qtys = new List<CQBClasses.QtByLBD>()
        {

  new CQBClasses.QtByLBD(
    "111105105", "101101101", "205+000", "205+900", 
    3.5, 0.05, 5, 0.05),
  new CQBClasses.QtByLBD(
    "111105105", "101101101", "212+200", "213+500", 
    3.5, 0.05, 5, 0.05),
  new CQBClasses.QtByLBD(
    "111105105", "101101101", "205+900", "206+100", 
    5, 0.05, 5, 0.05),
  new CQBClasses.QtByLBD(
    "111105105", "101101101", "206+100", "207+000", 
    5, 0.05, 3.5, 0.05),
        };

        return (Qtys);
      }
      catch
      {
        List<CQBClasses.QtByLBD> Qtys = new List<CQBClasses.QtByLBD>();
        return (Qtys);
      }
    }
    #endregion
    #region LinItemQty
    /// <summary>
    /// Concatenates the quantity lists of five item groups into one list, in the call order shown.
    /// Records from earlier calls come first in the result.
    /// </summary>
    public static List<CQBClasses.ItemQuantity> ReadLinItemQty()
    {
      try
      {
        List<CQBClasses.ItemQuantity> buffer = new List<CQBClasses.ItemQuantity>();

        // Each helper runs in turn. If one throws, the later helpers are never called.
        buffer.AddRange(ReadLinItemQty_SCW_CnG());
        buffer.AddRange(ReadLinItemQty_EW_Embankment());
        buffer.AddRange(ReadLinItemQty_EXC_Excavation_for_Road());
        buffer.AddRange(ReadLinItemQty_EW_Earthen_Shoulder());
        buffer.AddRange(ReadLinItemQty_Aln2());

        return buffer;

      }
      catch
      {
        // If any helper throws, the records already gathered in buffer are discarded and the
        // caller gets an empty list.
        return new List<CQBClasses.ItemQuantity>();
      }
    }
    #endregion


  }
}
