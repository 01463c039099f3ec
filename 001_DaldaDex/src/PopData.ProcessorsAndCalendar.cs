/*
 * Fills a spreadsheet worksheet with lookup tables, one table per public method: a header row of
 * field names, then one row per item from a static list in CQBClasses. Most methods first call
 * that collection's DownLoad or DownLoadAll with the given connection, then read the list back
 * through its getter. PopResQty downloads nothing, so it shows whatever ResQtys already holds from
 * an earlier load. Each method writes its cells between BeginUpdate and EndUpdate on the control's
 * document, and EndUpdate sits in a finally block so it runs whether or not a write throws.
 */
using System;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{

    public partial class PopData
    {

        /// <summary>
        /// Writes processors as a three-level tree built from their ID lengths. Three-character IDs
        /// are parents. Six-character IDs go under the parent matching their first three
        /// characters, and nine-character IDs under the six-character ID matching their first six.
        /// For example, IDs 001, 001002, 001002003 and 002 come out in that order. Items that fit
        /// nowhere come after all trees. These include a six-character ID whose prefix has no
        /// parent, or an ID of any other length.
        /// </summary>
        public static void PopProcessor(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                // Row cursor. Row 0 holds the header, and each write increments the cursor first,
                // so data starts at row 1.
                int xI = 0;
                // Reloads the processor list from the database before the worksheet is touched, so
                // the rows reflect the current table.
                Processors.DownLoad(DBConn);
                // Suspends repainting while the rows are written. The matching EndUpdate sits in
                // the finally block.
                SPSCDataViewer.Document.BeginUpdate();
                // Clears every used cell, so rows from an earlier, longer table don't linger below
                // the new data.
                xWS.GetUsedRange().Clear();
                // Keeps the header row in view while the user scrolls.
                xWS.FreezeRows(0);
                DevExpress.Spreadsheet.Row fRow = xWS.Rows[0];
                fRow[0].Value = "xID";
                fRow[1].Value = "xName";
                fRow[2].Value = "xDescription";
                fRow[3].Value = "xSeqNo";
                fRow[4].Value = "xTemp";
                fRow[5].Value = "xEMailID";
                fRow[6].Value = "xMobNo";
                fRow[7].Value = "xCode";

                // The working list. Each item placed in the tree is removed from it, so whatever
                // remains at the end has not yet been written.
                System.Collections.Generic.List<Processor> xLst = Processors.xGetListAll();
                System.Collections.Generic.List<Processor> xLst3 = xLst.FindAll(p => p.xID.Length == 3);
                // Drops the parents from the working list, so a later pass can't match them again.
                xLst.RemoveAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLst3.Count; i++)
                {
                    xI++;
                    DevExpress.Spreadsheet.Row fRow3 = xWS.Rows[xI];
                    fRow3[0].Value = xLst3[i].xID;
                    fRow3[1].Value = xLst3[i].xName;
                    fRow3[2].Value = xLst3[i].xDescription;
                    fRow3[3].Value = xLst3[i].xSeqNo;
                    fRow3[4].Value = xLst3[i].xPrjID;
                    fRow3[5].Value = xLst3[i].xEMailID;
                    fRow3[6].Value = xLst3[i].xMobNo;
                    fRow3[7].Value = xLst3[i].xCode;
                    // Matches children on the exact three-character prefix. A six-character ID is
                    // placed once, under the first parent whose ID equals its prefix, and is then
                    // removed.
                    System.Collections.Generic.List<Processor> xLst6 = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID);
                    // Removing the matched children here stops them from reappearing in the
                    // leftover section.
                    xLst.RemoveAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID);
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xI++;
                        DevExpress.Spreadsheet.Row fRow6 = xWS.Rows[xI];
                        fRow6[0].Value = xLst6[j].xID;
                        fRow6[1].Value = xLst6[j].xName;
                        fRow6[2].Value = xLst6[j].xDescription;
                        fRow6[3].Value = xLst6[j].xSeqNo;
                        fRow6[4].Value = xLst6[j].xPrjID;
                        fRow6[5].Value = xLst6[j].xEMailID;
                        fRow6[6].Value = xLst6[j].xMobNo;
                        fRow6[7].Value = xLst6[j].xCode;
                        // Same prefix rule one level down: nine-character IDs whose first six
                        // characters equal this child's ID.
                        System.Collections.Generic.List<Processor> xLstX = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID);
                        xLst.RemoveAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID);
                        for (int x = 0; x < xLstX.Count; x++)
                        {
                            xI++;
                            DevExpress.Spreadsheet.Row fRowX = xWS.Rows[xI];
                            fRowX[0].Value = xLstX[x].xID;
                            fRowX[1].Value = xLstX[x].xName;
                            fRowX[2].Value = xLstX[x].xDescription;
                            fRowX[3].Value = xLstX[x].xSeqNo;
                            fRowX[4].Value = xLstX[x].xPrjID;
                            fRowX[5].Value = xLstX[x].xEMailID;
                            fRowX[6].Value = xLstX[x].xMobNo;
                            fRowX[7].Value = xLstX[x].xCode;
                        }
                    }
                }

                // Leftovers: IDs of any length other than 3, 6 or 9, plus six- and nine-character
                // IDs with no matching ancestor. They follow the last tree and fill only the first
                // five columns.
                for (int i = 0; i < xLst.Count; i++)
                {
                    xI++;
                    DevExpress.Spreadsheet.Row fRow3 = xWS.Rows[xI];
                    // Blank IDs, names and descriptions are replaced with "-" on the item itself
                    // before writing. The list items are therefore changed, not just the displayed
                    // cells.
                    if (xLst[i].xID == null || xLst[i].xID == "")
                    {
                        xLst[i].xID = "-";
                    }
                    if (xLst[i].xName == null || xLst[i].xName == "")
                    {
                        xLst[i].xName = "-";
                    }
                    if (xLst[i].xDescription == null || xLst[i].xDescription == "")
                    {
                        xLst[i].xDescription = "-";
                    }
                    fRow3[0].Value = xLst[i].xID;
                    fRow3[1].Value = xLst[i].xName;
                    fRow3[2].Value = xLst[i].xDescription;
                    fRow3[3].Value = xLst[i].xSeqNo;
                    fRow3[4].Value = xLst[i].xPrjID;
                }

            }
            catch (Exception xError)
            {
            }
            finally
            {
                // Resumes repainting, including after an exception was swallowed above.
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists resource quantity records. Each work-front, item and resource ID is shown next to
        /// a name looked up from its ID.
        /// </summary>
        public static void PopResQty(DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                int xI = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                DevExpress.Spreadsheet.Row fRow = xWS.Rows[0];
                fRow[0].Value = "xPhaseID";
                fRow[1].Value = "xPhaseName";
                fRow[2].Value = "xWFID";
                fRow[3].Value = "xWFName";
                fRow[4].Value = "xItemID";
                fRow[5].Value = "xItemName";
                fRow[6].Value = "xTaskID";
                fRow[7].Value = "xResID";
                fRow[8].Value = "xResName";
                fRow[9].Value = "xRDFrom";
                fRow[10].Value = "xRDTo";
                fRow[11].Value = "xDate";
                fRow[12].Value = "xQuantity";
                fRow[13].Value = "xV1";

                // No DownLoad precedes this read, so the rows depend on ResQtys having been loaded
                // elsewhere beforehand.
                System.Collections.Generic.List<ResQty> xLst = ResQtys.xGetList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    xI++;
                    DevExpress.Spreadsheet.Row fRow3 = xWS.Rows[xI];
                    fRow3[2].Value = xLst[i].xWFID9;
                    fRow3[3].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                    fRow3[4].Value = xLst[i].xItemID;
                    // The item name is looked up in Resources, the same collection used for the
                    // resource name in column 8.
                    fRow3[5].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                    fRow3[6].Value = xLst[i].xTaskID;
                    fRow3[7].Value = xLst[i].xResID;
                    fRow3[8].Value = Resources.xGetNameFromID(xLst[i].xResID);
                    fRow3[12].Value = xLst[i].xQuantity;
                    fRow3[13].Value = xLst[i].xV1;
                    // Cells are addressed by index, so writing columns 9 to 11 after 12 and 13
                    // does not change the layout.
                    fRow3[9].Value = xLst[i].xRDFrom;
                    fRow3[10].Value = xLst[i].xRDTo;
                    fRow3[11].Value = xLst[i].xDate;
                }

            }
            catch (Exception xError)
            {
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists KM segments, with start and end values in metres and in RD form, one row per KM
        /// returned after a full download.
        /// </summary>
        public static void PopKMs(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                int xI = 0;
                // Uses DownLoadAll rather than DownLoad, and reads back through xGetListAll.
                KMs.DownLoadAll(DBConn);
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                DevExpress.Spreadsheet.Row fRow = xWS.Rows[0];
                fRow[0].Value = "xKMNo";
                fRow[1].Value = "xStartMtr";
                fRow[2].Value = "xEndMtr";
                fRow[3].Value = "xStartRD";
                fRow[4].Value = "xEndRD";

                System.Collections.Generic.List<KM> xLst = KMs.xGetListAll();

                for (int i = 0; i < xLst.Count; i++)
                {
                    xI++;
                    DevExpress.Spreadsheet.Row fRow3 = xWS.Rows[xI];
                    fRow3[0].Value = xLst[i].xKMNo;
                    fRow3[1].Value = xLst[i].xStartMtr;
                    fRow3[2].Value = xLst[i].xEndMtr;
                    fRow3[3].Value = xLst[i].xStartRD;
                    fRow3[4].Value = xLst[i].xEndRD;
                }

            }
            catch (Exception xError)
            {
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists named date ranges, with their from and to dates and sequence number, after
        /// reloading them from the database.
        /// </summary>
        public static void PopDateRanges(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                int xI = 0;
                DateRanges.DownLoad(DBConn);
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                DevExpress.Spreadsheet.Row fRow = xWS.Rows[0];
                fRow[0].Value = "xID";
                fRow[1].Value = "xName";
                fRow[2].Value = "xDBDateFrom";
                fRow[3].Value = "xDBDateTo";
                fRow[4].Value = "xSeqNo";

                System.Collections.Generic.List<DateRange> xLst = DateRanges.xGetList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    xI++;
                    DevExpress.Spreadsheet.Row fRow3 = xWS.Rows[xI];
                    fRow3[0].Value = xLst[i].xID;
                    fRow3[1].Value = xLst[i].xName;
                    fRow3[2].Value = xLst[i].xDBDateFrom;
                    fRow3[3].Value = xLst[i].xDBDateTo;
                    fRow3[4].Value = xLst[i].xSeqNo;
                }

            }
            catch (Exception xError)
            {
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Writes project properties as two-column name and value pairs under a "Name"/"Value"
        /// header.
        /// </summary>
        public static void PopProjectProperty(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                ProjectPropertys.DownLoad(DBConn);
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                DevExpress.Spreadsheet.Row fRow = xWS.Rows[0];
                fRow[0].Value = "Name";
                fRow[1].Value = "Value";
                System.Collections.Generic.List<ProjectProperty> xLst = ProjectPropertys.xGetList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    // Row i + 1 puts item i directly below the header, doing the same job as the
                    // xI counter in the other methods.
                    DevExpress.Spreadsheet.Row fRow3 = xWS.Rows[i + 1];
                    fRow3[0].Value = xLst[i].xName;
                    fRow3[1].Value = xLst[i].xValue;
                }

            }
            catch (Exception xError)
            {
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Writes one row per calendar day, with its ID, working-day number, date, day, display
        /// date and week.
        /// </summary>
        public static void PopCalenderDays(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                CalenderDays.DownLoad(DBConn);
                SPSCDataViewer.Document.BeginUpdate();

                // No clear of the used range comes before these writes. Rows past the end of this
                // list keep whatever the sheet already held.
                xWS.FreezeRows(0);
                DevExpress.Spreadsheet.Row fRow = xWS.Rows[0];
                fRow[0].Value = "xID";
                fRow[1].Value = "xWDNo";
                fRow[2].Value = "xDate";
                fRow[3].Value = "xDay";
                fRow[4].Value = "xDisplayDate";
                fRow[5].Value = "xWeek";
                System.Collections.Generic.List<CalenderDay> xLst = CalenderDays.xGetList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    DevExpress.Spreadsheet.Row fRow3 = xWS.Rows[i + 1];
                    fRow3[0].Value = xLst[i].xID;
                    fRow3[1].Value = xLst[i].xWDNo;
                    fRow3[2].Value = xLst[i].xDate;
                    fRow3[3].Value = xLst[i].xDay;
                    fRow3[4].Value = xLst[i].xDisplayDate;
                    fRow3[5].Value = xLst[i].xWeek;
                }

            }
            catch (Exception xError)
            {
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists holidays by date, with a short and a long description, after reloading them from
        /// the database.
        /// </summary>
        public static void PopHoliDays(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                int xI = 0;
                Holidays.DownLoad(DBConn);
                SPSCDataViewer.Document.BeginUpdate();
                
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                DevExpress.Spreadsheet.Row fRow = xWS.Rows[0];
                fRow[0].Value = "xDate";
                fRow[1].Value = "xShrtDesc";
                fRow[2].Value = "xLngDesc";

                // This collection's getter is named GetList, not xGetList like the others.
                System.Collections.Generic.List<Holiday> xLst = Holidays.GetList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    xI++;
                    DevExpress.Spreadsheet.Row fRow3 = xWS.Rows[xI];
                    fRow3[0].Value = xLst[i].xDate;
                    fRow3[1].Value = xLst[i].xShrtDesc;
                    fRow3[2].Value = xLst[i].xLngDesc;
                    
                }

            }
            catch (Exception xError)
            {
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }


    }

}
