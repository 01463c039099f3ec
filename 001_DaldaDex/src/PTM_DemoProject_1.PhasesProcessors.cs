/*
 * Supplies fixed demo master data as in-memory lists: resource-transporter pairs, phases, phase
 * details and processors. Every reader builds a fresh list on each call, so callers may modify
 * what they get without affecting later calls, and none of them reads external state. Each reader
 * wraps construction in a try/catch that turns any exception, such as one thrown by a constructor,
 * into an empty list. ReadProcessor is the aggregate entry point: it calls the per-category
 * processor readers in a fixed order and concatenates their results into one list.
 */
using CQBClasses;
using System;
using System.Collections.Generic;


namespace DaldaDex {
  public static partial class PTM_DemoProject_1 {

    #region "Resource Transporter"

    /// <summary>
    /// Returns 24 pairs. A first value repeats across consecutive rows, so one first value maps to
    /// many second values, and one second value (101102107) appears under both 105101101 and
    /// 105101107, so consumers must not assume either column is unique. Second values start with
    /// six-digit prefixes that also occur as phase IDs in ReadPhases (101102, 101104, 101105), but
    /// nothing here checks that link.
    /// </summary>
    public static List<ResTransporter> ResResTransporter() {
      try {
        return new List<ResTransporter>() {
                new ResTransporter("105101101","101102107"),
                new ResTransporter("105101101","101102114"),
                new ResTransporter("105101101","101102115"),
                new ResTransporter("105101101","101102117"),
                new ResTransporter("105101101","101102118"),
                new ResTransporter("105101102","101102120"),
                new ResTransporter("105101103","101102121"),
                new ResTransporter("105101104","101104102"),
                new ResTransporter("105101104","101104104"),
                new ResTransporter("105101105","101104106"),
                new ResTransporter("105101106","101102119"),
                new ResTransporter("105101107","101102102"),
                new ResTransporter("105101107","101102103"),
                new ResTransporter("105101107","101102104"),
                new ResTransporter("105101107","101102105"),
                new ResTransporter("105101107","101102106"),
                new ResTransporter("105101107","101102107"),
                new ResTransporter("105101107","101102122"),
                new ResTransporter("105101108","101105202"),
                new ResTransporter("105101108","101105303"),
                new ResTransporter("105101108","101105404"),
                new ResTransporter("105101108","101105505"),
                new ResTransporter("105101108","101105606"),
                new ResTransporter("105101108","101105707")
        };
      } catch (Exception) {
        // Reached only if building the list throws; callers then see no pairs rather than an
        // exception, so an empty result cannot be told apart from a failure.
        return new List<ResTransporter>();
      }
    }

    #endregion


    #region "Phase"

    /// <summary>
    /// IDs form a two-level tree by prefix: three-digit top-level phases 101 to 108, and six-digit
    /// children whose first three digits name the parent, e.g. 102109 sits under 102. The tree
    /// exists only in the strings and is not checked. The fourth string is "0" on every top-level
    /// phase, and the last argument is either 000000 or a year-month matching the plan name, e.g.
    /// Aug 2022 gives 202208 and Jan 2023 gives 202301.
    /// </summary>
    public static List<Phase> ReadPhases() {
      try {
        return new List<Phase>() {
          new Phase("101", "Plan", 101, "0", "000000"),
          new Phase("101101", "Base Plan - 1", 102, "0", "000000"),
          new Phase("101102", "Mo-Plan-Aug-2022", 114, "0", "202208"),
          new Phase("101104", "Mo-Plan-April-2023", 114, "0", "202304"),
          new Phase("101105", "Mo-Plan-Jan-2023", 114, "0", "202301"),
          new Phase("101106", "Mo-Plan-May-2023", 116, "0", "202305"),

          new Phase("102", "D P R", 102, "0", "000000"),
          new Phase("102101", "DPR-Road", 101, "1", "000000"),
          new Phase("102102", "DPR-Structure", 103, "2", "000000"),
          new Phase("102105", "DPR-IDC", 106, "9", "000000"),
          new Phase("102109", "SubCon-Road", 110, "1", "000000"),
          new Phase("102110", "Client Bill-Road", 111, "1", "000000"),
          new Phase("102119", "SubCon-Structures", 110, "2", "000000"),
          new Phase("102120", "Client Bill-Structures", 111, "2", "000000"),

          new Phase("103", "R F I", 103, "0", "000000"),
          new Phase("103101", "RFI-Road", 101, "1", "000000"),
          new Phase("103102", "RFI-Structure", 102, "2", "000000"),
          new Phase("103103", "RFI-Survey", 115, "1", "000000"),

          new Phase("104", "Work Status", 104, "0", "000000"),

          new Phase("105", "Client Bill", 105, "0", "000000"),

          new Phase("106", "Sub-Contractor(Back to Back)", 106, "0", "000000"),

          new Phase("107", "Misc", 107, "0", "000000"),

          new Phase("108", "Compliances", 108, "0", "000000"),
          new Phase("108102", "Compliances_Linear", 118, "1", "000000"),
          new Phase("108103", "Compliances_NonLinear", 119, "2", "000000")
        };
      } catch (Exception) {
        // As in the other readers, any exception yields an empty list instead of propagating.
        return new List<Phase>();
      }
    }

    /// <summary>
    /// The first argument of each detail matches a child phase ID from ReadPhases: 102101, 103101,
    /// 102102 and 102105. The integer does not restart for every phase: DPR-Road uses 1 and 2,
    /// RFI-Road continues with 3, yet DPR-Structure starts again at 1. Rows typed Date carry "-" in
    /// the fifth argument, while RPro SS rows carry a six-digit code there.
    /// </summary>
    public static List<PhaseDetail> ReadPhaseDetails() {
      try {
        return new List<PhaseDetail>() {
          //DPR-Road
          new PhaseDetail("102101", 1, "Supervisor", "RPro SS", "104101","V1"),
          new PhaseDetail("102101", 2, "Vendor", "RPro SS", "104102", "V2"),

          //RFI-Road
          new PhaseDetail("103101", 3, "Approval Date", "Date", "-", "V1"),

          //DPR-Struct
          new PhaseDetail("102102", 1, "Supervisor", "RPro SS", "104101","V1"),
          new PhaseDetail("102102", 2, "Vendor", "RPro SS", "104103","V2"),

          //DPR-IDC
          new PhaseDetail("102105", 1, "MyDate", "Date", "-", "V1")
        };
      } catch (Exception) {
        return new List<PhaseDetail>();
      }
    }

    #endregion


    #region "Processor"

    /// <summary>
    /// Concatenates twelve readers in a fixed order, so the result follows call order, not ID
    /// order. Because one try covers every AddRange, an exception escaping any reader discards
    /// everything gathered so far and the method returns an empty list. A reader that catches its
    /// own exception instead drops only its own category.
    /// </summary>
    public static List<Processor> ReadProcessor() {
      try {
        List<Processor> lstProcessors = new List<Processor>();

        // Adding the group headers first puts each category's parent entry ahead of its children
        // in the combined list.
        lstProcessors.AddRange(ReadProcessor_Group());
        // Contributes nothing, since ReadProcessor_Employees returns an empty list.
        lstProcessors.AddRange(ReadProcessor_Employees());
        lstProcessors.AddRange(ReadProcessor_Engineers());
        // Also contributes nothing; ReadProcessor_Surveyors returns an empty list.
        lstProcessors.AddRange(ReadProcessor_Surveyors());
        lstProcessors.AddRange(ReadProcessor_Plants());
        lstProcessors.AddRange(ReadProcessor_Machinery());
        lstProcessors.AddRange(ReadProcessor_Vehicles());
        lstProcessors.AddRange(ReadProcessor_Locations());
        lstProcessors.AddRange(ReadProcessor_SubContractor());
        lstProcessors.AddRange(ReadProcessor_Vendors());
        lstProcessors.AddRange(ReadProcessor_Client());
        lstProcessors.AddRange(ReadProcessor_General());
        return lstProcessors;
      } catch (Exception) {
        return new List<Processor>();
      }
    }

    /// <summary>
    /// One processor per category. The first argument prefixes the IDs of that category's entries,
    /// e.g. 102 prefixes 102101 and 102101101. The integers form one ascending sequence across the
    /// readers shown: Engineers is 2, its entries use 3 to 34, Surveyors is 35, Plants is 36, its
    /// entries use 37 to 42, and Machinery is 43.
    /// </summary>
    public static List<Processor> ReadProcessor_Group() {
      try {
        return new List<Processor>() {
          new Processor("101","Employees","Employees",1,"101","-","-","-"),
          new Processor("102","Engineers","Engineers",2,"102","-","-","-"),
          new Processor("103","Surveyors","Surveyors",35,"103","-","-","-"),
          new Processor("121","Plants","Plants",36,"21352","-","-","-"),
          new Processor("131","Machinery","Machinery",43,"131","-","-","-"),
          new Processor("141","Vehicles","Vehicles",191,"141","-","-","-"),
          new Processor("151","Locations","Locations",192,"151","-","-","-"),
          new Processor("301","SubContractor","SubContractor",195,"301","-","-","-"),
          new Processor("321","Vendors","Vendors",231,"321","-","-","-"),
          new Processor("401","Client","Client",254,"401","-","-","-"),
          new Processor("501","General","General",255,"501","-","-","-")
        };
      } catch (Exception) {
        return new List<Processor>();
      }
    }

    /// <summary>
    /// Returns an empty list, so group 101 has no children in ReadProcessor's result.
    /// </summary>
    public static List<Processor> ReadProcessor_Employees() {
      try {
        return new List<Processor>() {
        };
      } catch (Exception) {
        return new List<Processor>();
      }
    }

    /// <summary>
    /// Two levels under group 102: a sub-group 102101 followed by 31 entries whose nine-digit IDs
    /// extend it. The IDs skip values (102101102 jumps to 102101106), while the integer column
    /// counts 4 to 34 without gaps. Each entry repeats its display text in the second and third
    /// arguments.
    /// </summary>
    public static List<Processor> ReadProcessor_Engineers() {
      try {
        return new List<Processor>() {
          new Processor("102101", "Project", "Project",3,"-","-","-","-"),

          new Processor("102101101","Mr.Adam Reed","Mr.Adam Reed",4,"ProEr-1.01","-","8888888888","123456781"),
          new Processor("102101102","Mr.Brian Hale","Mr.Brian Hale",5,"ProEr-1.02","-","8888888888","123456782"),
          new Processor("102101106","Mr.Carl Moss","Mr.Carl Moss",6,"ProEr-1.03","-","8888888888","123456783"),
          new Processor("102101107","Mr.Dale Frost","Mr.Dale Frost",7,"ProEr-1.04","-","8888888888","123456784"),
          new Processor("102101108","Mr.Evan Pike","Mr.Evan Pike",8,"ProEr-1.05","-","8888888888","123456785"),
          new Processor("102101110","Mr.Frank Lowe","Mr.Frank Lowe",9,"ProEr-1.06","-","8888888888","123456786"),
          new Processor("102101111","Mr.Glen Marsh","Mr.Glen Marsh",10,"ProEr-1.07","-","8888888888","123456787"),
          new Processor("102101117","Mr.Henry Cole","Mr.Henry Cole",11,"ProEr-1.08","-","8888888888","123456788"),
          new Processor("102101119","Mr.Ian Webb","Mr.Ian Webb",12,"ProEr-1.09","-","8888888888","123456789"),
          new Processor("102101121","Mr.Jack Stone","Mr.Jack Stone",13,"ProEr-1.10","-","8888888888","123456710"),
          new Processor("102101122","Mr.Keith Lane","Mr.Keith Lane",14,"ProEr-1.11","-","8888888888","123456711"),
          new Processor("102101123","Mr.Leo Grant","Mr.Leo Grant",15,"ProEr-1.12","-","8888888888","123456712"),
          new Processor("102101124","Mr.Mark Hayes","Mr.Mark Hayes",16,"ProEr-1.13","-","8888888888","123456713"),
          new Processor("102101125","Mr.Neil Ward","Mr.Neil Ward",17,"ProEr-1.14","-","8888888888","123456714"),
          new Processor("102101128","Mr.Owen Price","Mr.Owen Price",18,"ProEr-1.15","-","8888888888","123456715"),
          new Processor("102101129","Mr.Paul Dean","Mr.Paul Dean",19,"ProEr-1.16","-","8888888888","123456716"),
          new Processor("102101130","Mr.Quinn Ellis","Mr.Quinn Ellis",20,"ProEr-1.17","-","8888888888","123456717"),
          new Processor("102101132","Mr.Rob Fox","Mr.Rob Fox",21,"ProEr-1.18","-","8888888888","123456718"),
          new Processor("102101136","Mr.Sam Hart","Mr.Sam Hart",22,"ProEr-1.19","-","8888888888","123456719"),
          new Processor("102101139","Mr.Tom Bell","Mr.Tom Bell",23,"ProEr-1.20","-","8888888888","123456720"),
          new Processor("102101141","Mr.Umar Shaw","Mr.Umar Shaw",24,"ProEr-1.21","-","8888888888","123456721"),
          new Processor("102101144","Mr.Victor Nash","Mr.Victor Nash",25,"ProEr-1.22","-","8888888888","123456722"),
          new Processor("102101147","Mr.Wade Lynn","Mr.Wade Lynn",26,"ProEr-1.23","-","8888888888","123456723"),
          new Processor("102101149","Mr.Xavier Cross","Mr.Xavier Cross",27,"ProEr-1.24","-","8888888888","123456724"),
          new Processor("102101153","Mr.Yuri Blake","Mr.Yuri Blake",28,"ProEr-1.25","-","8888888888","123456725"),
          new Processor("102101155","Mr.Zack Hunt","Mr.Zack Hunt",29,"ProEr-1.26","-","8888888888","123456726"),
          new Processor("102101159","Mr.Alex Wood","Mr.Alex Wood",30,"ProEr-1.27","-","8888888888","123456727"),
          new Processor("102101164","Mr.Ben Fisher","Mr.Ben Fisher",31,"ProEr-1.28","-","8888888888","123456728"),
          new Processor("102101165","Mr.Chris Dunn","Mr.Chris Dunn",32,"ProEr-1.29","-","8888888888","123456729"),
          new Processor("102101168","Mr.Dean Ford","Mr.Dean Ford",33,"ProEr-1.30","-","8888888888","123456730"),
          new Processor("102101170","Mr.Eric Holt","Mr.Eric Holt",34,"ProEr-1.31","-","8888888888","123456731")
        };
      } catch (Exception) {
        return new List<Processor>();
      }
    }

    /// <summary>
    /// Returns an empty list, so group 103 has no children in ReadProcessor's result.
    /// </summary>
    public static List<Processor> ReadProcessor_Surveyors() {
      try {
        return new List<Processor>() {
        };
      } catch (Exception) {
        return new List<Processor>();
      }
    }

    /// <summary>
    /// Same two-level shape as the engineers: sub-group 121101 under Plants, then five entries
    /// whose nine-digit IDs extend it, with integers 38 to 42. The sub-group's fifth argument is
    /// 121, the Plants group ID, whereas the engineers' sub-group has "-" there.
    /// </summary>
    public static List<Processor> ReadProcessor_Plants() {
      try {
        return new List<Processor>() {
          new Processor("121101", "Project Plant", "Project Plant",37,"121","-","-","-"),

          new Processor("121101101","CBMP-45 CUMPH","CBMP-45 CUMPH",38,"PL-01","-","-","-"),
          new Processor("121101102","Crusher-200 TPH","Crusher-200 TPH",39,"PL-02","-","-","-"),
          new Processor("121101106","HMP-120 TPH","HMP-120 TPH",40,"PL-03","-","-","-"),
          new Processor("121101107","QUARRY","QUARRY",41,"PL-04","-","-","-"),
          new Processor("121101108","WMM PLANT-150 TPH","WMM PLANT-150 TPH",42,"PL-05","-","-","-")
        };
      } catch (Exception) {
        // Reached only if a constructor throws; ReadProcessor then receives no plant entries but
        // keeps the other categories.
        return new List<Processor>();
      }
    }

    #endregion
  }
}
