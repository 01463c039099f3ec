/*
 * Declares serializable records for a grid-based dashboard: cell definitions placed by row, column
 * and span, named functions, and report cells built from definitions. DashBoardDef carries
 * position, font, a type string, and IDs for workflow, item, phase, two resources and two
 * processes, each with a matching SISSAll int, plus options such as a formula, a multiplier and a
 * time range. Its constructors cover a copy, two short forms for logo and line elements that set
 * only placement and font, and a full form that takes every field. DashBoardReport takes only the
 * row and column from a definition and leaves text, merge counts and font at their defaults.
 */
using System;


namespace CQBClasses
{
  [Serializable]
  public class DashBoardDef
  {
    public int SeqNo = 0;
    /// <summary>
    /// RowNo and ColNo start at -1 while the spans start at 1, so a definition built without
    /// arguments has a one-cell span but no row or column.
    /// </summary>
    public int RowNo = -1;
    public int ColNo = -1;
    public int RowRange = 1;
    public int ColRange = 1;
    public string FontID = "Default";

    public string xID = "";
    public int PhSISSAll = 0;                      // 0-none, 1-Start, 2-Interim, 3-End, 4-All        
    public int WFSISSAll = 0;
    public int ItemSISSAll = 0;
    public int Res1SISSAll = 0;
    public int Res2SISSAll = 0;
    public int Proc1SISSAll = 0;
    public int Proc2SISSAll = 0;
    public string Formula = "-";            // +|-, + fn|- fn, Const, fn, KX

    public string Name = "";
    public string Type = "";                // Col Hdrs, Row Hdrs, String, Number, Date, Num Str, formula , option, Logo, H-Line, V-Line, Table-PRods, Table-Items
    public string WFID = "";
    public string ItemID = "";
    public string PhaseID = "";
    public string Res1ID = "";
    public string Res2ID = "";
    public string Proc1ID = "";
    public string Proc2ID = "";
    public string ResField = "Qty";
    public string FontDetails = "-";

    public bool AddSub = true;
    /// <summary>
    /// MF defaults to 1 and AddSub to true; only the copy and full constructors change them.
    /// </summary>
    public double MF = 1;

    public string TimeRange = "-";  //Today, 7 Days, 3 Months, 12 Months, Current FY/Year


    public bool SegSS = false;



    public string TopLeft = "-";
    public string BotRight = "-";

    /// <summary>
    /// No constructor sets xxDateFrom or xxDateTo, not even the copy constructor, so a copy keeps
    /// "-" in both.
    /// </summary>
    public string xxDateFrom = "-";
    public string xxDateTo = "-";

    public DashBoardDef() { }

    /// <summary>
    /// Copies every field except RowNo, which becomes 0, and the two date strings: a source at row
    /// 5, column 3 yields a copy at row 0, column 3.
    /// </summary>
    public DashBoardDef(DashBoardDef xT)
    {

      RowNo = 0;  //// RowNo changed for Copy
      ColNo = xT.ColNo;
      RowRange = xT.RowRange;
      ColRange = xT.ColRange;
      FontID = xT.FontID;
      xID = xT.xID; 

      SeqNo = xT.SeqNo;   
      Name = xT.Name;                         
      Type = xT.Type;                           

      WFID = xT.WFID;                           
      ItemID = xT.ItemID;                       
      PhaseID = xT.PhaseID;                    
      Res1ID = xT.Res1ID;                       
      Res2ID = xT.Res2ID;                       
      Proc1ID = xT.Proc1ID;                    
      Proc2ID = xT.Proc2ID;                    
      PhSISSAll = xT.PhSISSAll;                 
      WFSISSAll = xT.WFSISSAll;                 
      ItemSISSAll = xT.ItemSISSAll;             
      ResField = xT.ResField;
      Res1SISSAll = xT.Res1SISSAll;             
      Res2SISSAll = xT.Res2SISSAll;             
      Proc1SISSAll = xT.Proc1SISSAll;           
      Proc2SISSAll = xT.Proc2SISSAll;
      MF = xT.MF;
      AddSub = xT.AddSub;
      SegSS = xT.SegSS;
      TimeRange = xT.TimeRange;
      Formula = xT.Formula;
      FontDetails = xT.FontDetails;
      TopLeft = xT.TopLeft;
      BotRight = xT.BotRight;

    }

    /// <summary>
    /// Short form for logo elements: Type stays empty and every ID, SISSAll value and option keeps
    /// its default.
    /// </summary>
    public DashBoardDef(string xxID, int xSeqNo, string xName, int xColNo, int xRowNo, int xColRange, int xRowRange, string xFontDetails) //Logo
    {
      xID = xxID;
      SeqNo = xSeqNo;
      Name = xName;
      ColNo = xColNo;
      RowNo = xRowNo;
      ColRange = xColRange;
      RowRange = xRowRange;
      FontDetails = xFontDetails;
    }

    /// <summary>
    /// Same as the logo form, but it also sets Type.
    /// </summary>
    public DashBoardDef(string xxID, int xSeqNo, string xName, string xType, int xColNo, int xRowNo, int xColRange, int xRowRange, string xFontDetails)    //H-Line and V-Line
    {
      xID = xxID;
      SeqNo = xSeqNo;
      Name = xName;
      Type = xType;
      ColNo = xColNo;
      RowNo = xRowNo;
      ColRange = xColRange;
      RowRange = xRowRange;
      FontDetails = xFontDetails;
    }
    /// <summary>
    /// Row comes before column here, while both short forms take column before row, so mixing up
    /// the forms swaps the cell position.
    /// </summary>
    public DashBoardDef(int xRowNo, int xColNo, int xRowRange, int xColRange, string xFontID, string xxID, int xSeqNo, string xFormula, string xName, string xType,
                    string xWFID, string xItemID, string xPhaseID, string xRes1ID, string xRes2ID, string xProc1ID, string xProc2ID,
                    int xPhSISSAll, int xWFSISSAll, int xItemSISSAll, int xRes1SISSAll, int xRes2SISSAll, int xProc1SISSAll, int xProc2SISSAll,
                    string xFontDetails, double xMF, bool xAddSub, string xTimeRange, bool xSegSS, string xTopLeft, string xBotRight)
    {
      RowNo = xRowNo;
      ColNo = xColNo;
      RowRange = xRowRange;
      ColRange = xColRange;
      FontID = xFontID;
      xID = xxID; 
      SeqNo = xSeqNo;
      Formula = xFormula;
      Name = xName;
      Type = xType;                             // Col Hdrs, Row Hdrs, String, Number, Date, Num Str, formula , option

      WFID = xWFID;
      ItemID = xItemID;                         
      PhaseID = xPhaseID;
      Res1ID = xRes1ID;
      Res2ID = xRes2ID;
      Proc1ID = xProc1ID;
      Proc2ID = xProc2ID;
      PhSISSAll = xPhSISSAll;                   // 0-none, 1-Start, 2-Interim, 3-End, 4-All        
      WFSISSAll = xWFSISSAll;
      ItemSISSAll = xItemSISSAll;
      Res1SISSAll = xRes1SISSAll;
      Res2SISSAll = xRes2SISSAll;
      Proc1SISSAll = xProc1SISSAll;
      Proc2SISSAll = xProc2SISSAll;
      FontDetails = xFontDetails;
      AddSub = xAddSub;
      MF = xMF;
      TimeRange = xTimeRange;
      SegSS = xSegSS;
      TopLeft = xTopLeft;
      BotRight = xBotRight;

    }
  }

  [Serializable]
  public class DashBoardFunction
  {
    public string xID = "";
    public int xSeqNo = 0;
    public string xCode = "";
    public string xName = "";
    public DashBoardFunction() { }
    public DashBoardFunction(DashBoardFunction xT)
    {
      xID = xT.xID;
      xSeqNo = xT.xSeqNo;
      xCode = xT.xCode;
      xName = xT.xName;
    }
    /// <summary>
    /// Takes code and name before ID and sequence number, the reverse of the field order.
    /// </summary>
    public DashBoardFunction(string xxCode,string xxName,string xxID,int xxSeqNo)
    {
      xID= xxID;
      xSeqNo= xxSeqNo;
      xName= xxName;
      xCode= xxCode;
    }
  }

  [Serializable]
  public class DashBoardReport
  {
    public string xReportName = "-";
    public string xDate = "-";
    public int xRowNo = -1;
    public int xColumnNo = 1;
    public string xText = "";
    public int xMergeRowCount = 1;            // 1-0 Merging,N>1- Merging;
    public int xMergeColumnCount = 1;        // 1-0 Merging,N>1- Merging;
    public string xFont = "-";

    public DashBoardReport() { }
    /// <summary>
    /// Only row and column come from the definition, so a definition still at RowNo -1 gives a
    /// report row of -1.
    /// </summary>
    public DashBoardReport(string RepName, string xDate, DashBoardDef T)
    {
      xReportName = RepName;
      this.xDate = xDate;
      xRowNo = T.RowNo;
      xColumnNo = T.ColNo;
    }

  }


 

}
