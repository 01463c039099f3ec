/*
 * Loads five project setup tables from SQL Server and writes each into a DevExpress worksheet, one
 * method per table. Every method takes the same path: it reads every row of its table into a list
 * of typed objects. Then, inside a BeginUpdate/EndUpdate pair on the spreadsheet control, it
 * clears the sheet, writes a header row at row 0, freezes it, and writes one row per record from
 * row 1. Three of the methods first refresh Phases or Resources from the same connection. They
 * then show names beside IDs, with a red "-" where a lookup fails. Any exception is swallowed and
 * the method just returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Fills mWS with every row of dbo.PTM_PrjAnnoContentSetup plus a looked-up phase name
        /// column; the caller gets no result or error signal back.
        /// </summary>
        public static void PopAnnoContentSetup(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Reloads phase data from this connection before any row is read, so the xGetByID
                // lookups in the write loop below work against it.
                Phases.DownLoad(DBConn);

                List<AnnoContentSetup> xList = new List<AnnoContentSetup>();

                // The query has no ORDER BY, so sheet rows follow whatever order the server
                // returns; the same holds for every method here.
                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.PTM_PrjAnnoContentSetup", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // All rows are read into xList before the sheet is touched, so a query or
                // conversion failure jumps to the catch before Clear runs and the sheet keeps its
                // old contents.
                using (Microsoft.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        AnnoContentSetup xAnnoContent = new AnnoContentSetup();

                        // A NULL column comes back as DBNull rather than null, so this test passes
                        // and DBNull's ToString stores an empty string; only the bool and int
                        // fields below test DBNull and keep their defaults.
                        if (rd["xPhaseID"] != null) xAnnoContent.xPhaseID = rd["xPhaseID"].ToString();
                        if (rd["xPropName"] != null) xAnnoContent.xPropName = rd["xPropName"].ToString();
                        // xShow is parsed from its text form, so Convert.ToBoolean accepts "True"
                        // or "False" in any case; any other text throws and ends the whole method
                        // in the catch.
                        if (rd["xShow"] != DBNull.Value) xAnnoContent.xShow = Convert.ToBoolean(rd["xShow"].ToString());
                        if (rd["xSeqNo"] != DBNull.Value) xAnnoContent.xSeqNo = Convert.ToInt32(rd["xSeqNo"].ToString());

                        xList.Add(xAnnoContent);
                    }
                }

                int i = 0;

                // Batches all sheet edits into one update; the matching EndUpdate sits in finally
                // so it runs on both return paths.
                SpSh.Document.BeginUpdate();

                // Clearing the used range drops old values and formats, including red font from an
                // earlier fill, so a shorter result set leaves no stale rows or colours behind.
                mWS.GetUsedRange().Clear();

                // Row 0 holds the headers and record j goes to row j+1, so with 3 records the data
                // fills rows 1 to 3.
                Row xRow = mWS.Rows[i];

                xRow[0].Value = "xPhaseID";
                xRow[1].Value = "xPhaseName";
                xRow[2].Value = "xPropName";
                xRow[3].Value = "xShow";
                xRow[4].Value = "xSeqNo";

                // Freezes the header row so it stays in view while scrolling the data.
                mWS.FreezeRows(0);

                for (int j = 0; j < xList.Count; j++)
                {
                    i++;

                    xRow = mWS.Rows[i];

                    xRow[0].Value = xList[j].xPhaseID;

                    Phase xPhase = new Phase();

                    // xGetByID reports success through its return value; on a miss the name cell
                    // shows "-" in red so unmatched phase IDs stand out.
                    if (Phases.xGetByID(xList[j].xPhaseID, out xPhase))
                    {
                        xRow[1].Value = xPhase.xName;
                    }
                    else
                    {
                        xRow[1].Value = "-";
                        xRow[1].Font.Color = System.Drawing.Color.Red;
                    }

                    xRow[2].Value = xList[j].xPropName;
                    // xShow and xSeqNo are written as typed values, so the cells hold a Boolean
                    // and a number rather than text.
                    xRow[3].Value = xList[j].xShow;
                    xRow[4].Value = xList[j].xSeqNo;
                }

                return;
            }
            catch
            {
                // Any failure, from the query, a conversion or a cell write, lands here and is
                // dropped; rows already written before the failure stay on the sheet.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same flow as PopAnnoContentSetup for dbo.PTM_PrjAnnoSetup, but each row carries an item
        /// ID and a phase ID, and each is resolved to a name column beside it.
        /// </summary>
        public static void PopAnnoSetUps(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Both lookups are refreshed up front because every row resolves an item through
                // Resources and a phase through Phases.
                Phases.DownLoad(DBConn);
                Resources.DownLoad(DBConn);

                List<AnnoSetup> xList = new List<AnnoSetup>();

                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.PTM_PrjAnnoSetup", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (Microsoft.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        AnnoSetup xAnno = new AnnoSetup();

                        if (rd["xItemID"] != null) xAnno.xItemID = rd["xItemID"].ToString();
                        if (rd["xPhaseID"] != null) xAnno.xPhaseID = rd["xPhaseID"].ToString();
                        if (rd["xShow"] != DBNull.Value) xAnno.xShow = Convert.ToBoolean(rd["xShow"].ToString());

                        xList.Add(xAnno);
                    }
                }

                int i = 0;

                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();

                Row xRow = mWS.Rows[i];

                xRow[0].Value = "xItemID";
                xRow[1].Value = "xItemName";
                xRow[2].Value = "xPhaseID";
                xRow[3].Value = "xPhaseName";
                xRow[4].Value = "xShow";

                mWS.FreezeRows(0);

                for (int j = 0; j < xList.Count; j++)
                {
                    i++;

                    xRow = mWS.Rows[i];

                    xRow[0].Value = xList[j].xItemID;

                    Resource xRes = new Resource();

                    // The item and phase lookups are independent: either name cell can be a red
                    // "-" while the other one resolves.
                    if (Resources.xGetByID(xList[j].xItemID, out xRes))
                    {
                        xRow[1].Value = xRes.xName;
                    }
                    else
                    {
                        xRow[1].Value = "-";
                        xRow[1].Font.Color = System.Drawing.Color.Red;
                    }

                    xRow[2].Value = xList[j].xPhaseID;

                    Phase xPhase = new Phase();

                    if (Phases.xGetByID(xList[j].xPhaseID, out xPhase))
                    {
                        xRow[3].Value = xPhase.xName;
                    }
                    else
                    {
                        xRow[3].Value = "-";
                        xRow[3].Font.Color = System.Drawing.Color.Red;
                    }

                    xRow[4].Value = xList[j].xShow;
                }

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Copies dbo.PTM_PrjLineProp straight onto the sheet; with no ID lookups there is no
        /// Phases or Resources refresh.
        /// </summary>
        public static void PopLineProperty(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<LineProp> xList = new List<LineProp>();

                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.PTM_PrjLineProp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (Microsoft.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        LineProp xLine = new LineProp();

                        // xTypeID, xTextSize, xColor and xSeqNo go through text and back to
                        // numbers; a NULL keeps the object's default, and text that won't parse
                        // throws and ends the method.
                        if (rd["xTypeID"] != DBNull.Value) xLine.xTypeID = Convert.ToInt32(rd["xTypeID"].ToString());

                        if (rd["xEntityID"] != null) xLine.xEntityID = rd["xEntityID"].ToString();
                        if (rd["xLineType"] != null) xLine.xLineType = rd["xLineType"].ToString();
                        if (rd["xLineWeight"] != null) xLine.xLineWeight = rd["xLineWeight"].ToString();

                        if (rd["xTextSize"] != DBNull.Value) xLine.xTextSize = Convert.ToDouble(rd["xTextSize"].ToString());

                        if (rd["xColor"] != DBNull.Value) xLine.xColor = Convert.ToInt32(rd["xColor"].ToString());
                        if (rd["xSeqNo"] != DBNull.Value) xLine.xSeqNo = Convert.ToInt32(rd["xSeqNo"].ToString());

                        xList.Add(xLine);
                    }
                }

                int i = 0;

                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();

                Row xRow = mWS.Rows[i];

                // Headers repeat the field names, seven columns, in the same order the loop writes
                // them.
                xRow[0].Value = "xTypeID";
                xRow[1].Value = "xEntityID";
                xRow[2].Value = "xLineType";
                xRow[3].Value = "xLineWeight";
                xRow[4].Value = "xTextSize";
                xRow[5].Value = "xColor";
                xRow[6].Value = "xSeqNo";

                mWS.FreezeRows(0);

                for (int j = 0; j < xList.Count; j++)
                {
                    i++;

                    xRow = mWS.Rows[i];

                    xRow[0].Value = xList[j].xTypeID;
                    xRow[1].Value = xList[j].xEntityID;
                    xRow[2].Value = xList[j].xLineType;
                    xRow[3].Value = xList[j].xLineWeight;
                    xRow[4].Value = xList[j].xTextSize;
                    xRow[5].Value = xList[j].xColor;
                    xRow[6].Value = xList[j].xSeqNo;
                }

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Writes dbo.PTM_PrjDwgSetup as name/value pairs in two columns, with no lookups.
        /// </summary>
        public static void PopDwgSetup(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<DwgSetup> xList = new List<DwgSetup>();

                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.PTM_PrjDwgSetup", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (Microsoft.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        DwgSetup xDwg = new DwgSetup();

                        // Both columns are kept as text; a NULL becomes an empty string rather
                        // than being skipped.
                        if (rd["xName"] != null) xDwg.xName = rd["xName"].ToString();
                        if (rd["xValue"] != null) xDwg.xValue = rd["xValue"].ToString();

                        xList.Add(xDwg);
                    }
                }

                int i = 0;

                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();

                Row xRow = mWS.Rows[i];

                xRow[0].Value = "xName";
                xRow[1].Value = "xValue";

                mWS.FreezeRows(0);

                for (int j = 0; j < xList.Count; j++)
                {
                    i++;

                    xRow = mWS.Rows[i];

                    xRow[0].Value = xList[j].xName;
                    xRow[1].Value = xList[j].xValue;
                }

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Fills the sheet from dbo.PTM_PrjItemMajorMinor, resolving both the major and the minor
        /// item ID to resource names.
        /// </summary>
        public static void PopItemMinor(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Only Resources is refreshed, since both looked-up columns are item IDs.
                Resources.DownLoad(DBConn);

                List<ItemMajorMinor> xList = new List<ItemMajorMinor>();

                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.PTM_PrjItemMajorMinor", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (Microsoft.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        ItemMajorMinor xItem = new ItemMajorMinor();

                        // The table's xID column is stored in xGrpID and written back under the
                        // "xID" header in column 0.
                        if (rd["xID"] != null) xItem.xGrpID = rd["xID"].ToString();
                        if (rd["xItemIDMajor"] != null) xItem.xItemIDMajor = rd["xItemIDMajor"].ToString();
                        if (rd["xItemIDMinor"] != null) xItem.xItemIDMinor = rd["xItemIDMinor"].ToString();
                        if (rd["xRemark"] != null) xItem.xRemark = rd["xRemark"].ToString();
                        // The three integer columns are trimmed before parsing; a NULL leaves the
                        // field at its default.
                        if (rd["xSeqNo"] != DBNull.Value) xItem.xSeqNo = Convert.ToInt32(rd["xSeqNo"].ToString().Trim());
                        if (rd["xMinorSeqNo"] != DBNull.Value) xItem.xMinorSeqNo = Convert.ToInt32(rd["xMinorSeqNo"].ToString().Trim());
                        if (rd["xLeadLag"] != DBNull.Value) xItem.xLeadLag = Convert.ToInt32(rd["xLeadLag"].ToString().Trim());

                        xList.Add(xItem);
                    }
                }

                int i = 0;

                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();

                Row xRow = mWS.Rows[i];

                // Nine columns in all; columns 1 to 4 pair each item ID with its looked-up name.
                xRow[0].Value = "xID";
                xRow[1].Value = "xItemIDMajor";
                xRow[2].Value = "xItemIDMajorName";
                xRow[3].Value = "xItemIDMinor";
                xRow[4].Value = "xItemIDMinorName";
                xRow[5].Value = "xRemark";
                xRow[6].Value = "xSeqNo";
                xRow[7].Value = "xMajorSeqNo";
                xRow[8].Value = "xLeadLag";

                mWS.FreezeRows(0);

                for (int j = 0; j < xList.Count; j++)
                {
                    i++;

                    xRow = mWS.Rows[i];

                    xRow[0].Value = xList[j].xGrpID;
                    xRow[1].Value = xList[j].xItemIDMajor;

                    Resource xRes = new Resource();

                    // Major and minor IDs are resolved separately against the same Resources data,
                    // and each miss marks only its own name cell red.
                    if (Resources.xGetByID(xList[j].xItemIDMajor, out xRes))
                    {
                        xRow[2].Value = xRes.xName;
                    }
                    else
                    {
                        xRow[2].Value = "-";
                        xRow[2].Font.Color = System.Drawing.Color.Red;
                    }

                    xRow[3].Value = xList[j].xItemIDMinor;

                    Resource xResMinor = new Resource();

                    if (Resources.xGetByID(xList[j].xItemIDMinor, out xResMinor))
                    {
                        xRow[4].Value = xResMinor.xName;
                    }
                    else
                    {
                        xRow[4].Value = "-";
                        xRow[4].Font.Color = System.Drawing.Color.Red;
                    }

                    xRow[5].Value = xList[j].xRemark;
                    xRow[6].Value = xList[j].xSeqNo;
                    xRow[7].Value = xList[j].xMinorSeqNo;
                    xRow[8].Value = xList[j].xLeadLag;
                }

                return;
            }
            catch
            {
                // The error is dropped here too; with EndUpdate in finally, the sheet keeps
                // whatever the loop wrote before the failure.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
    }
}
