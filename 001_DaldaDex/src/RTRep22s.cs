/*
 * Fills a DevExpress worksheet with production reports built from RTCalc transfer data. There are
 * three reports: a summary grid of resources against processors, a detail listing for one
 * processor and resource grouped by transfer kind and composition, and a monthly grid of net
 * quantities per resource. Each public entry clears the sheet's used range first, then writes
 * downward with a running row counter, leaving one blank row between blocks; header rows take the
 * "BOLD" entry of the passed style collection. Every method catches all exceptions and returns
 * false or nothing, so a failure partway leaves whatever rows were already written.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;


namespace DaldaDex
{
    /// <summary>
    /// All members are static; the only shared state is the worksheet, connection and style
    /// collection handed in by the caller.
    /// </summary>
    public class RTRep22s
    {
        /// <summary>
        /// Decides which sets become report blocks and hands off to xCalculate, whose result it
        /// returns. Taking xRes1SS[..3] throws when the ID is null or shorter than three
        /// characters, and the catch turns that into false without touching the sheet.
        /// </summary>
        public static bool xGenRep(RTRepDef1 xTemp, SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange, string QtySource)
        {
            try
            {
                List<string> xLstSSResources = [];

                // An ID starting with "121" is expanded into its member set IDs, one block each;
                // any other ID is used as the single block. For example, a "121" ID with three
                // members yields three blocks in member order.
                if (xTemp.xRes1SS[..3] == "121")
                {
                    xLstSSResources = SSs.xGetLstSSMemberID_BySSID(xTemp.xRes1SS);
                }
                else
                {
                    xLstSSResources.Add(xTemp.xRes1SS);
                }

                return xCalculate(DBConn, xWS, xStyles, xLstSSResources, xApplyDateRange, QtySource);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Row 0 is a bold title row: sheet name in column 1, then labels and the gCur date range
        /// in columns 2 to 5. Row 1 stays empty and the first block header goes in row 2. With two
        /// resources in the first block, its header is row 2, its resources fill rows 3 and 4, and
        /// the next header lands on row 6.
        /// </summary>
        private static bool xCalculate(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, List<string> xLstSSResources, bool xApplyDateRange, string QtySource)
        {
            try
            {
                // Clearing first removes rows left over from an earlier, longer run on the same
                // sheet.
                xWS.GetUsedRange().Clear();

                Row xRow = xWS.Rows[0];
                xRow[1].Value = xWS.Name;

                xRow[2].Value = "Date From";
                xRow[3].Value = gCur.DateFrom;
                xRow[4].Value = "Date To";
                xRow[5].Value = gCur.DateTo;
                xRow.Font.Bold = true;

                int RowNo = 2;

                for (int j = 0; j < xLstSSResources.Count; j++)
                {
                    string xName = SSs.GetNameFromID(xLstSSResources[j]);
                    // The set's members are treated as resource IDs. The processor columns are
                    // those RTCalc finds for these resources, so each block can have a different
                    // set of columns.
                    List<string> xLstResID = SSs.xGetLstSSMemberID_BySSID(xLstSSResources[j]);

                    List<Resource> xLstRes = Resources.xGetLstByLstID1(xLstResID);

                    List<string> xPLstID = RTCalc.xGetRT_Prod_LstProc_ByResID(DBConn, xLstResID);
                    List<Processor> xLstProc = Processors.xGetLstByLstID1(xPLstID);

                    // The header goes at RowNo before the loop increments it, so resource rows
                    // start directly below the header.
                    xAddHeaders(xWS, xStyles, xLstProc, xName, RowNo);

                    for (int i = 0; i < xLstRes.Count; i++)
                    {
                        RowNo++;
                        Row xRow2 = xWS.Rows[RowNo];
                        PopRow(DBConn, xRow2, xLstRes[i], xLstProc, xApplyDateRange, QtySource);
                    }

                    // Two increments leave one empty row between the last resource and the next
                    // block header.
                    RowNo++;
                    RowNo++;

                }
                // Column 0 holds resource IDs written by PopRow; it is sized and then hidden, so
                // only names and quantities show.
                xWS.Columns[0].Width = 600;
                xWS.DefaultColumnWidth = 400f;

                xWS.Columns[0].Visible = false;
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Writes a block header: "Header" in column 0, the set name in column 1, then one
        /// processor name per column from column 2. The order matches PopRow's loop, so each
        /// quantity sits under its processor. Errors are swallowed, and xCalculate carries on with
        /// the resource rows.
        /// </summary>
        private static void xAddHeaders(Worksheet xWS, StyleCollection xStyles, List<Processor> xLstProc, string xName, int RowNo)
        {
            try
            {
                Row xRow = xWS.Rows[RowNo];
                xRow.Style = xStyles["BOLD"];
                xRow[0].Value = "Header";
                xRow[1].Value = xName;

                int cCol = 1;

                for (int i = 0; i < xLstProc.Count; i++)
                {
                    cCol++;
                    xRow[cCol].Value = xLstProc[i].xName;
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes resource ID and name, then one quantity per processor from column 2 onward. This
        /// is one RTCalc query per processor for this resource, passing "All" and the caller's date
        /// flag and quantity source unchanged. xCalculate ignores the returned flag, so a failing
        /// row is simply left partly filled.
        /// </summary>
        private static bool PopRow(SqlConnection DBConn,
                                    Row xRow,
                                    Resource xRes,
                                    List<Processor> xLstProc,
                                    bool xApplyDateRange, string QtySource)
        {
            try
            {
                xRow[0].Value = xRes.xID;
                xRow[1].Value = xRes.xName;

                int cCol = 1;

                for (int i = 0; i < xLstProc.Count; i++)
                {
                    cCol++;

                    double xQty = RTCalc.xGetRT_Prod_Qty(DBConn, xLstProc[i].xID, xRes.xID, "All", xApplyDateRange, QtySource);

                    // Quantities are rounded to two decimals before storing, so 12.3456 is written
                    // as 12.35.
                    xRow[cCol].Value = Math.Round(xQty, 2);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Lists individual transfers of one resource by one processor. A first query feeds
        /// sections chosen by the first three characters of xStyleID, and each of those sections is
        /// split by the resource's distinct compositions. A second query, xGetRT_Prod_Tran, feeds
        /// three more sections that are not split by composition. Each block is a title row
        /// (processor, resource, composition if any, unit), a column-label row, then one row per
        /// record.
        /// </summary>
        public static bool xGenRep_Details_Prod(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles,
                                                Processor xProc, Resource xRes, bool xApplyDateRange)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                string xUnit = Units.xGetNameFromID(xRes.xUnitID);

                List<ResTransfer> xLst = RTCalc.xGetRT_Prod(DBConn, xProc.xID, xRes.xID, "All", xApplyDateRange);

                List<string> xLstDistComp = ResCompositions.xGetDistComp(xRes.xID);

                // Starting at -1 means the first pair of increments puts the first title on row 1,
                // so row 0 stays empty; that empty row is the one FreezeRows(1) pins.
                int RowCount = -1;

                // xStyleID[..3] throws for IDs shorter than three characters; that aborts the
                // whole report with false, leaving the sections already written.
                List<ResTransfer> extLst = xLst.FindAll(p => p.xStyleID[..3] == "121");
                if (extLst.Count > 0)
                {
                    // Blocks follow the order of xLstDistComp. Records whose xResComp is not in
                    // that list appear in no block, and compositions with no matching records
                    // produce no block.
                    for (int k = 0; k < xLstDistComp.Count; k++)
                    {
                        List<ResTransfer> xLst2 = extLst.FindAll(p => p.xResComp == xLstDistComp[k]);

                        if (xLst2.Count > 0)
                        {
                            RowCount++;
                            RowCount++;

                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, [xProc.xName, xRes.xName, xLstDistComp[k], xUnit], RowCount);

                            RowCount++;
                            xAddHeaderRow(xWS, xStyles, ["Date", "Issued To", "Quantity", "Remark"], RowCount);

                            for (int j = 0; j < xLst2.Count; j++)
                            {
                                RowCount++;
                                Row xRow = xWS.Rows[RowCount];

                                Processor xDestProc = Processors.xGetByID(xLst2[j].xProc1);

                                xRow[0].Value = CalenderDays.DBToDashDate(xLst2[j].xDate);
                                // For this kind the destination column always reads "SELF" rather
                                // than a looked-up processor name.
                                xRow[1].Value = "SELF";
                                xRow[2].Value = xLst2[j].xQuantity;
                                xRow[3].Value = xLst2[j].xRemark1;
                            }
                        }


                    }

                }

                List<ResTransfer> DivDoneLst = xLst.FindAll(p => p.xStyleID[..3] == "122");
                if (DivDoneLst.Count > 0)
                {

                    for (int k = 0; k < xLstDistComp.Count; k++)
                    {
                        List<ResTransfer> xLst2 = DivDoneLst.FindAll(p => p.xResComp == xLstDistComp[k]);

                        if (xLst2.Count > 0)
                        {
                            RowCount++;
                            RowCount++;

                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, [xProc.xName, xRes.xName, xLstDistComp[k], xUnit], RowCount);

                            RowCount++;
                            xAddHeaderRow(xWS, xStyles, ["Date", "Issued To", "Quantity", "Remark"], RowCount);

                            for (int j = 0; j < xLst2.Count; j++)
                            {
                                RowCount++;
                                Row xRow = xWS.Rows[RowCount];

                                // This section names the destination from xProc2, while the "123"
                                // and "126" sections below use xProc1.
                                Processor xDestProc = Processors.xGetByID(xLst2[j].xProc2);

                                xRow[0].Value = CalenderDays.DBToDashDate(xLst2[j].xDate);
                                xRow[1].Value = xDestProc.xName;
                                xRow[2].Value = xLst2[j].xQuantity;
                                xRow[3].Value = xLst2[j].xRemark1;
                            }
                        }

                    }

                }

                List<ResTransfer> xLstDiv2 = xLst.FindAll(p => p.xStyleID[..3] == "123");
                if (xLstDiv2.Count > 0)
                {

                    for (int k = 0; k < xLstDistComp.Count; k++)
                    {
                        List<ResTransfer> xLst2 = xLstDiv2.FindAll(p => p.xResComp == xLstDistComp[k]);

                        if (xLst2.Count > 0)
                        {
                            RowCount++;
                            RowCount++;

                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, [xProc.xName, xRes.xName, xLstDistComp[k], xUnit], RowCount);

                            RowCount++;
                            xAddHeaderRow(xWS, xStyles, ["Date", "Issued To", "Quantity", "Remark"], RowCount);

                            for (int j = 0; j < xLst2.Count; j++)
                            {
                                RowCount++;
                                Row xRow = xWS.Rows[RowCount];

                                Processor xDestProc = Processors.xGetByID(xLst2[j].xProc1);

                                xRow[0].Value = CalenderDays.DBToDashDate(xLst2[j].xDate);
                                xRow[1].Value = xDestProc.xName;
                                xRow[2].Value = xLst2[j].xQuantity;
                                xRow[3].Value = xLst2[j].xRemark1;
                            }
                        }


                    }

                }

                // Takes kinds "124" and "127" whose xSTID is shorter than nine characters. The
                // next section takes "125" and "127" with exactly nine, so a "127" record falls
                // into one of the two depending on its xSTID length. A null xSTID throws here.
                List<ResTransfer> fxLstIssued = xLst.FindAll(p => p.xStyleID[..3] == "124" || p.xStyleID[..3] == "127")
                                                    .FindAll(p => p.xSTID.Length < 9);

                if (fxLstIssued.Count > 0)
                {
                    for (int k = 0; k < xLstDistComp.Count; k++)
                    {
                        List<ResTransfer> xLstST = fxLstIssued.FindAll(p => p.xResComp == xLstDistComp[k]);

                        if (xLstST.Count > 0)
                        {
                            RowCount++;
                            RowCount++;

                            xShowColoumns(xWS);

                            xAddHeaderRow(xWS, xStyles, [xProc.xName, xRes.xName, xLstDistComp[k], xUnit], RowCount);

                            RowCount++;
                            // Six columns: the item name comes from Resources, WF is the
                            // work-front name from xWFID9, and CH shows xKmStr.
                            xAddHeaderRow(xWS, xStyles, ["Date", "Item", "Quantity", "Remark", "WF", "CH"], RowCount);

                            for (int j = 0; j < xLstST.Count; j++)
                            {
                                RowCount++;
                                Row xRow = xWS.Rows[RowCount];

                                xRow[0].Value = CalenderDays.DBToDashDate(xLstST[j].xDate);
                                // Resources.xGetByID(...).xName is dereferenced directly, so a
                                // lookup that yields no object throws and ends the report with
                                // false.
                                xRow[1].Value = Resources.xGetByID(xLstST[j].xItemID).xName;
                                xRow[2].Value = xLstST[j].xQuantity;
                                xRow[3].Value = xLstST[j].xRemark1;
                                xRow[4].Value = WorkFronts.xGetNameFromID(xLstST[j].xWFID9);
                                xRow[5].Value = xLstST[j].xKmStr;
                            }
                        }


                    }

                }

                // Holds exactly-nine-character xSTID records, which gives these blocks the same
                // layout as the section above but a separate set of records.
                List<ResTransfer> fxLstIssuedMiss = xLst.FindAll(p => p.xStyleID[..3] == "125" || p.xStyleID[..3] == "127")
                                                    .FindAll(p => p.xSTID.Length == 9);

                if (fxLstIssuedMiss.Count > 0)
                {
                    for (int k = 0; k < xLstDistComp.Count; k++)
                    {
                        List<ResTransfer> xLstST = fxLstIssuedMiss.FindAll(p => p.xResComp == xLstDistComp[k]);

                        if (xLstST.Count > 0)
                        {
                            RowCount++;
                            RowCount++;

                            xShowColoumns(xWS);

                            xAddHeaderRow(xWS, xStyles, [xProc.xName, xRes.xName, xLstDistComp[k], xUnit], RowCount);

                            RowCount++;
                            xAddHeaderRow(xWS, xStyles, ["Date", "Item", "Quantity", "Remark", "WF", "CH"], RowCount);

                            for (int j = 0; j < xLstST.Count; j++)
                            {
                                RowCount++;
                                Row xRow = xWS.Rows[RowCount];

                                xRow[0].Value = CalenderDays.DBToDashDate(xLstST[j].xDate);
                                xRow[1].Value = Resources.xGetByID(xLstST[j].xItemID).xName;
                                xRow[2].Value = xLstST[j].xQuantity;
                                xRow[3].Value = xLstST[j].xRemark1;
                                xRow[4].Value = WorkFronts.xGetNameFromID(xLstST[j].xWFID9);
                                xRow[5].Value = xLstST[j].xKmStr;
                            }
                        }


                    }

                }

                List<ResTransfer> xLst7 = xLst.FindAll(p => p.xStyleID[..3] == "126");
                if (xLst7.Count > 0)
                {
                    for (int k = 0; k < xLstDistComp.Count; k++)
                    {
                        List<ResTransfer> xLstST = xLst7.FindAll(p => p.xResComp == xLstDistComp[k]);

                        if (xLstST.Count > 0)
                        {
                            RowCount++;
                            RowCount++;

                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, [xProc.xName, xRes.xName, xLstDistComp[k], xUnit], RowCount);

                            RowCount++;
                            // The "Item" column here carries the name of the processor in xProc1.
                            xAddHeaderRow(xWS, xStyles, ["Date", "Item", "Quantity", "Remark", "WF"], RowCount);

                            for (int j = 0; j < xLstST.Count; j++)
                            {
                                RowCount++;
                                Row xRow = xWS.Rows[RowCount];

                                Processor xDestProc = Processors.xGetByID(xLstST[j].xProc1);

                                xRow[0].Value = CalenderDays.DBToDashDate(xLstST[j].xDate);
                                xRow[1].Value = xDestProc.xName;
                                xRow[2].Value = xLstST[j].xQuantity;
                                xRow[3].Value = xLstST[j].xRemark1;
                            }
                        }

                    }

                }

                // The second query covers other transfer kinds. Its sections use a three-cell
                // title row with no composition, and all records of a kind are listed in one
                // block.
                List<ResTransfer> xLstOther = RTCalc.xGetRT_Prod_Tran(DBConn, xProc.xID, xRes.xID, xApplyDateRange);

                List<ResTransfer> xLstTra = xLstOther.FindAll(p => p.xStyleID[..3] == "107");

                if (xLstTra.Count > 0)
                {

                    RowCount++;
                    RowCount++;

                    xShowColoumns(xWS);
                    xAddHeaderRow(xWS, xStyles, [xProc.xName, xRes.xName, xUnit], RowCount);
                    RowCount++;
                    xAddHeaderRow(xWS, xStyles, ["Date", "Item", "Quantity", "Remark", "WF"], RowCount);

                    for (int a = 0; a < xLstTra.Count; a++)
                    {
                        RowCount++;
                        Row xRow = xWS.Rows[RowCount];

                        Processor xprocTra = Processors.xGetByID(xLstTra[a].xProc1);

                        xRow[0].Value = CalenderDays.DBToDashDate(xLstTra[a].xDate);
                        xRow[1].Value = xprocTra.xName;
                        xRow[2].Value = xLstTra[a].xQuantity;
                        xRow[3].Value = xLstTra[a].xRemark1;
                    }
                }

                // Kind "117" rows add trips (xNo), lead distance and mass-haul. The remark is
                // written to column 6, after the six labelled columns.
                List<ResTransfer> xSMAdd = xLstOther.FindAll(p => p.xStyleID[..3] == "117");
                if (xSMAdd.Count > 0)
                {
                    RowCount++;
                    RowCount++;

                    xShowColoumns(xWS);
                    xAddHeaderRow(xWS, xStyles, [xProc.xName, xRes.xName, xUnit], RowCount);
                    RowCount++;
                    xAddHeaderRow(xWS, xStyles, ["Date", "Item", "Quantity", "Trips", "Lead Dist", "Mass-Haul"], RowCount);

                    for (int i = 0; i < xSMAdd.Count; i++)
                    {
                        RowCount++;
                        Row xRow = xWS.Rows[RowCount];

                        Processor xproc = Processors.xGetByID(xSMAdd[i].xProc1);

                        xRow[0].Value = CalenderDays.DBToDashDate(xSMAdd[i].xDate);
                        xRow[1].Value = xproc.xName;
                        xRow[2].Value = xSMAdd[i].xQuantity;
                        xRow[3].Value = xSMAdd[i].xNo;
                        xRow[4].Value = xSMAdd[i].xxxLeadDist;
                        xRow[5].Value = xSMAdd[i].xxxMH;
                        xRow[6].Value = xSMAdd[i].xRemark1;

                    }

                }

                // This "127" section lists records from the second query, so it does not overlap
                // with the "127" records split by xSTID length above, which came from xLst.
                List<ResTransfer> xSMPurch = xLstOther.FindAll(p => p.xStyleID[..3] == "127");
                if (xSMPurch.Count > 0)
                {

                    RowCount++;
                    RowCount++;

                    xShowColoumns(xWS);
                    xAddHeaderRow(xWS, xStyles, [xProc.xName, xRes.xName, xUnit], RowCount);
                    RowCount++;
                    // Nine labelled columns: the plant is the xProc1 processor name, KM is xKmStr,
                    // and the item name is looked up by xItemID.
                    xAddHeaderRow(xWS, xStyles, ["Date", "Plant", "KM", "Item", "Quantity", "Trips", "Dist", "Mass Haul", "Remark"], RowCount);

                    for (int i = 0; i < xSMPurch.Count; i++)
                    {
                        RowCount++;
                        Row xRow = xWS.Rows[RowCount];

                        Processor xproc = Processors.xGetByID(xSMPurch[i].xProc1);

                        xRow[0].Value = CalenderDays.DBToDashDate(xSMPurch[i].xDate);
                        xRow[1].Value = xproc.xName;
                        xRow[2].Value = xSMPurch[i].xKmStr;
                        xRow[3].Value = Resources.xGetNameFromID(xSMPurch[i].xItemID);
                        xRow[4].Value = xSMPurch[i].xQuantity;
                        xRow[5].Value = xSMPurch[i].xNo;
                        xRow[6].Value = xSMPurch[i].xxxLeadDist;
                        xRow[7].Value = xSMPurch[i].xxxMH;
                        xRow[8].Value = xSMPurch[i].xRemark1;

                    }

                }


                // Column 0 is not hidden in this report; it holds dates here, unlike the summary
                // reports where it holds IDs.
                xWS.Columns[0].Width = 600;
                xWS.DefaultColumnWidth = 400f;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unhides columns 0 to 5 and freezes the top row. It is called before every block;
        /// repeating it has no further effect. It matters when the same sheet was previously used
        /// by xCalculate or xGenRep_Monthly, both of which hide column 0.
        /// </summary>
        private static void xShowColoumns(Worksheet xWS)
        {
            try
            {
                xWS.Columns[0].Visible = true;
                xWS.Columns[1].Visible = true;
                xWS.Columns[2].Visible = true;
                xWS.Columns[3].Visible = true;
                xWS.Columns[4].Visible = true;
                xWS.Columns[5].Visible = true;
                xWS.FreezeRows(1);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes the strings left to right from column 0 in bold, so the list length alone decides
        /// how many cells are filled. Errors are swallowed silently.
        /// </summary>
        private static void xAddHeaderRow(Worksheet xWS, StyleCollection xStyles, List<string> xLst, int RowNo)
        {
            try
            {
                Row xRow = xWS.Rows[RowNo];
                xRow.Style = xStyles["BOLD"];

                for (int i = 0; i < xLst.Count; i++)
                {
                    xRow[i].Value = xLst[i];
                }

            }
            catch
            {
            }
        }

        //Monthly Report
        public static bool xGenRep_Monthly(SqlConnection DBConn,
                                           string xResSSId,
                                           Worksheet xWS,
                                           StyleCollection xStyles,
                                           bool xApplyDateRange)
        {
            // Monthly grid. The members of xResSSId are the resources, the columns are the months
            // returned by CalenderDays.xGetMonthsInSelRange, and one block is written per
            // processor RTCalc reports for those resources. Each block is a bold header row of
            // month labels followed by one row per resource. Unlike the summary, the first header
            // sits on row 0.
            try
            {
                xWS.GetUsedRange().Clear();

                List<string> xLstResID = SSs.xGetLstSSMemberID_BySSID(xResSSId);
                List<Resource> xLstRes = Resources.xGetLstByLstID1(xLstResID);
                List<string> xLstMonths = CalenderDays.xGetMonthsInSelRange();

                List<string> xPLstID = RTCalc.xGetRT_Prod_LstProc_ByResID(DBConn, xLstResID);

                int RowNo = 0;

                for (int i = 0; i < xPLstID.Count; i++)
                {
                    Processor xProc = new();
                    // When the processor lookup fails, no rows are written but RowNo still
                    // advances by two. A failed first processor therefore pushes the next header
                    // to row 2, leaving rows 0 and 1 empty.
                    if (Processors.xGetByID(xPLstID[i], out xProc))
                    {
                        xAddCols_Monthly(xWS.Rows[RowNo], xStyles, xLstMonths, xProc.xName);

                        for (int j = 0; j < xLstRes.Count; j++)
                        {
                            RowNo++;
                            PopRow_Monthly(DBConn, xWS.Rows[RowNo], xStyles, xProc, xLstRes[j], xLstMonths);
                        }
                    }

                    // The two increments give one blank row between blocks; after a header at row
                    // 0 and three resources in rows 1 to 3, the next header is on row 5.
                    RowNo++;
                    RowNo++;
                }

                // Here column 1 (resource names) is widened and column 0 (resource IDs) is hidden.
                xWS.Columns[1].Width = 600;
                xWS.DefaultColumnWidth = 400f;

                xWS.Columns[0].Visible = false;
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Fetches issues, transfers in and transfers out for this processor and resource once,
        /// each with the date-range flag set to false. Only the month keys then restrict which
        /// records count. Each month cell holds issued plus transferred in minus transferred out:
        /// 100 issued, 20 in and 30 out give 90.
        /// </summary>
        private static bool PopRow_Monthly(SqlConnection DBConn, Row xRow, StyleCollection xStyles,
                                           Processor xProc, Resource xRes, List<string> xLstMonths)
        {
            try
            {
                xRow[0].Value = xRes.xID;
                xRow[1].Value = xRes.xName;

                int cCol = 1;

                List<ResTransfer> xIssueProd = RTCalc.xGetRT_Prod(DBConn, xProc.xID, xRes.xID, "All", false);
                List<ResTransfer> xTranIn = RTCalc.xGetRT_TraIn(DBConn, xProc.xID, xRes.xID, false);
                List<ResTransfer> xTranOut = RTCalc.xGetRT_TraOut(DBConn, xProc.xID, xRes.xID, false);

                for (int i = 0; i < xLstMonths.Count; i++)
                {
                    cCol++;

                    // Records match a month when the first six characters of xDate equal the first
                    // six of the month entry. A month with no records sums to 0. A date or month
                    // string shorter than six characters throws, and the row stays partly filled.
                    double TotalIssued = xIssueProd.FindAll(p => p.xDate[..6] == xLstMonths[i][..6])
                                              .Select(p => p.xQuantity).Sum();

                    double TotalTransIn = xTranIn.FindAll(p => p.xDate[..6] == xLstMonths[i][..6])
                                            .Select(p => p.xQuantity).Sum();

                    double TotalTransOUt = xTranOut.FindAll(p => p.xDate[..6] == xLstMonths[i][..6])
                                                .Select(p => p.xQuantity).Sum();

                    xRow[cCol].Value = (TotalIssued + TotalTransIn) - TotalTransOUt;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the block header: "-" in column 0, the processor name in column 1, and month
        /// labels from column 2 in the same order PopRow_Monthly uses for its sums.
        /// </summary>
        private static void xAddCols_Monthly(Row xRow, StyleCollection xStyles, List<string> xLstMonths, string xName)
        {
            try
            {
                xRow.Style = xStyles["BOLD"];
                xRow[0].Value = "-";
                xRow[1].Value = xName;

                int cCol = 1;

                for (int i = 0; i < xLstMonths.Count; i++)
                {
                    cCol++;

                    string xMonth = "";
                    // When DBToDashMonth returns false the cell is left blank, but cCol has
                    // already advanced, so later labels stay aligned with their sums.
                    if (CalenderDays.DBToDashMonth(xLstMonths[i], out xMonth))
                    {
                        xRow[cCol].Value = xMonth;
                    }
                }

            }
            catch
            {

            }
        }

    }

}
