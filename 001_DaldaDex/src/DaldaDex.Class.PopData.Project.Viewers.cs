/*
 * Each method here reads one whole database table into a list of typed records, then rebuilds the
 * given worksheet from that list: a header row, then one row per record. The reader is fully
 * drained and closed before any cell is written. Resource and processor IDs in each record are
 * looked up in the Resources and Processors caches to fill the name columns beside them. Each
 * method wraps its sheet writes in BeginUpdate with a matching EndUpdate in finally, so the
 * control repaints once per fill and is released even when an exception ends the fill early.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Generic;

using Microsoft.Data.SqlClient;

using DevExpress.Utils;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;


using DevExpress.Export;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Fills the sheet with twelve columns per composition record: the parent and child
        /// resource IDs, each followed by its looked-up name, then quantities and remark. Any
        /// exception is shown in a message box. Because the sheet is cleared only after the table
        /// has been read, a failed query leaves the sheet's earlier contents in place.
        /// </summary>
        public static void PopResCompositions(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Loads the resource cache first, while no reader is open on DBConn. A command
                // sent on the same connection would conflict with an open reader unless the
                // connection allows multiple active result sets. The write loop's name lookups
                // also need this cache.
                Resources.DownLoad(DBConn);
                List<ResComposition> LRC = new List<ResComposition>();

                SqlCommand CM = new SqlCommand();
                CM.CommandType = CommandType.Text;
                CM.CommandText = "SELECT * FROM dbo.PTM_PrjResComposition";
                CM.Connection = DBConn;

                // The using block closes the reader as soon as the rows are buffered in LRC, which
                // frees the connection before the sheet is touched.
                using (SqlDataReader RS0 = CM.ExecuteReader())
                {
                    while (RS0.Read())
                    {
                        ResComposition RC = new ResComposition();
                        // SqlDataReader returns DBNull.Value for a SQL NULL, never null, so the text
                        // tests pass and the numeric tests skip it. A NULL text column becomes an empty string.
                        if (RS0["xxID"] is not null)
                        { RC.xxID = RS0["xxID"].ToString(); }
                        if (RS0["xPResID"] is not null)
                        { RC.xPResID = RS0["xPResID"].ToString(); }
                        if (RS0["xPCompName"] is not null)
                        { RC.xPCompName = RS0["xPCompName"].ToString(); }
                        if (RS0["xCResID"] is not null)
                        { RC.xCResID = RS0["xCResID"].ToString(); }
                        if (RS0["xCCompName"] is not null)
                        { RC.xCCompName = RS0["xCCompName"].ToString(); }
                        // Numeric columns are turned into text and parsed back, both under the
                        // current culture. A value that fails to parse throws, and that ends the
                        // whole load in the catch below.
                        if (RS0["xQuantity"] is not DBNull)
                        { RC.xQuantity = Convert.ToDouble((RS0["xQuantity"]).ToString()); }
                        if (RS0["xSeqNo"] is not DBNull)
                        { RC.xSeqNo = Convert.ToInt32((RS0["xSeqNo"]).ToString()); }
                        if (RS0["xMFCoeff"] is not DBNull)
                        { RC.xMFCoeff = Convert.ToDouble((RS0["xMFCoeff"]).ToString()); }
                        if (RS0["xMFWastage"] is not DBNull)
                        { RC.xMFWastage = Convert.ToDouble((RS0["xMFWastage"]).ToString()); }
                        if (RS0["xRemark"] is not null)
                        { RC.xRemark = RS0["xRemark"].ToString(); }

                        LRC.Add(RC);
                    }
                }

                // r is the sheet row being written. The header takes row 0, and record n lands on
                // row n+1, so three records fill rows 1 to 3.
                Int32 r = 0;
                // BeginUpdate suspends redrawing until the EndUpdate in finally. That keeps one
                // repaint for the whole fill, not one per cell.
                SpSh.Document.BeginUpdate();
                // Clears the cells used by any earlier fill, including their formatting. This
                // drops rows left over when the new table is shorter, and it also drops red name
                // cells from a previous run.
                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xID";
                row[1].Value = "xPResID";
                row[2].Value = "xPResName";
                row[3].Value = "xPCompName";
                row[4].Value = "xCResID";
                row[5].Value = "xCResName";
                row[6].Value = "xCCompName";
                row[7].Value = "xQuantity";
                row[8].Value = "xSeqNo";
                row[9].Value = "xMFCoeff";
                row[10].Value = "xMFWastage";
                row[11].Value = "xRemark";
                // With r still 0, this freezes the sheet at the header row, so the column titles
                // stay visible while scrolling.
                mWS.FreezeRows(r);

                for (Int32 n = 0; n < LRC.Count; n++)
                {
                    r = r + 1;
                    row = mWS.Rows[r];
                    row[0].Value = LRC[n].xxID;
                    row[1].Value = LRC[n].xPResID;
                    Resource PRes = new Resource();
                    // xGetByID reports through its return value whether the ID was found. Only on
                    // success is PRes used for the name; the new Resource assigned above is
                    // replaced by the out argument.
                    if (Resources.xGetByID(LRC[n].xPResID, out PRes))
                    {
                        row[2].Value = PRes.xName;
                    }
                    else
                    {
                        // An ID with no match in the cache gets a red dash in place of a name, so
                        // unresolved references stand out. The ID itself still shows in the column
                        // to its left.
                        row[2].Value = "-"; row[2].Font.Color = System.Drawing.Color.Red;
                    }
                    row[3].Value = LRC[n].xPCompName;
                    row[4].Value = LRC[n].xCResID;
                    Resource CRes = new Resource();
                    if (Resources.xGetByID(LRC[n].xCResID, out CRes))
                    {
                        row[5].Value = CRes.xName;
                    }
                    else
                    {
                        row[5].Value = "-"; row[5].Font.Color = System.Drawing.Color.Red;
                    }

                    row[6].Value = LRC[n].xCCompName;
                    row[7].Value = LRC[n].xQuantity;
                    row[8].Value = LRC[n].xSeqNo;
                    row[9].Value = LRC[n].xMFCoeff;
                    row[10].Value = LRC[n].xMFWastage;
                    row[11].Value = LRC[n].xRemark;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { SpSh.Document.EndUpdate(); }
        }
        /// <summary>
        /// Writes five columns per range record: component name, item ID, the item's looked-up
        /// name, and the from and to values. Unlike the other methods, it clears the sheet before
        /// querying and discards any exception with no message. A failed query therefore leaves an
        /// empty sheet, and a later failure keeps whatever rows were already written.
        /// </summary>
        public static void PopCompByRange(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                Int32 r = 0;
                // Here the sheet is cleared and frozen before the table is read. The header row is
                // written only after the reader closes.
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                mWS.FreezeRows(r);

                List<CompByRange> LRC = new List<CompByRange>();

                SqlCommand CM = new SqlCommand();
                CM.CommandType = CommandType.Text;
                CM.CommandText = "SELECT * FROM dbo.PTM_PrjCompByRange";
                CM.Connection = DBConn;

                using (SqlDataReader RS0 = CM.ExecuteReader())
                {
                    while (RS0.Read())
                    {
                        CompByRange RC = new CompByRange();
                        if (RS0["xCompName"] is not null)
                        { RC.xCompName = RS0["xCompName"].ToString(); }
                        if (RS0["xItem"] is not null)
                        { RC.xItem = RS0["xItem"].ToString(); }
                        if (RS0["xCHFrom"] is not null)
                        { RC.xCHFrom = RS0["xCHFrom"].ToString(); }
                        if (RS0["xCHTo"] is not null)
                        { RC.xCHTo = RS0["xCHTo"].ToString(); }

                        LRC.Add(RC);
                    }
                }

                Row row = mWS.Rows[0];
                row[0].Value = "xCompName";
                row[1].Value = "xItemID";
                row[2].Value = "xItemName";
                row[3].Value = "xCHFrom";
                row[4].Value = "xCHTo";

                for (Int32 n = 0; n < LRC.Count; n++)
                {
                    r = r + 1;
                    row = mWS.Rows[r];
                    row[0].Value = LRC[n].xCompName;
                    row[1].Value = LRC[n].xItem;
                    Resource nRes = new Resource();
                    // This method does not load the Resources cache. Names resolve only from
                    // whatever the cache already holds when it is called; an ID not found there
                    // shows as a red dash.
                    if (Resources.xGetByID(LRC[n].xItem, out nRes))
                    {
                        row[2].Value = nRes.xName;
                    }
                    else
                    {
                        row[2].Value = "-"; row[2].Font.Color = System.Drawing.Color.Red;
                    }
                    row[3].Value = LRC[n].xCHFrom;
                    row[4].Value = LRC[n].xCHTo;
                }
            }
            catch { }
            finally { SpSh.Document.EndUpdate(); }
        }
        /// <summary>
        /// Writes ten columns per rate record. Three IDs are each followed by a looked-up name: the
        /// resource, the processor (RP), and the parent resource. These are followed by the rate,
        /// date, style and component name. Errors are reported in a message box, and the sheet
        /// keeps its earlier contents if the read fails.
        /// </summary>
        public static void PopResRate(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                Resources.DownLoad(DBConn);
                // The processor cache is loaded alongside the resource cache, still before the
                // reader opens. The xRPID column is resolved against it in the write loop.
                Processors.DownLoad(DBConn);

                List<ResRate> LRC = new List<ResRate>();

                SqlCommand CM = new SqlCommand();
                CM.CommandType = CommandType.Text;
                CM.CommandText = "SELECT * FROM dbo.PTM_PrjResRate";
                CM.Connection = DBConn;

                using (SqlDataReader RS0 = CM.ExecuteReader())
                {
                    while (RS0.Read())
                    {
                        ResRate RC = new ResRate();
                        if (RS0["xResID"] is not null)
                        { RC.xResID = RS0["xResID"].ToString(); }
                        if (RS0["xRPID"] is not null)
                        { RC.xRPID = RS0["xRPID"].ToString(); }
                        if (RS0["xPResID"] is not null)
                        { RC.xPResID = RS0["xPResID"].ToString(); }
                        // xRate is converted from the boxed value directly rather than through
                        // text as the composition loader does. A SQL NULL leaves the record's own
                        // default in place.
                        if (RS0["xRate"] is not DBNull)
                        { RC.xRate = Convert.ToDouble((RS0["xRate"])); }
                        if (RS0["xDate"] is not null)
                        { RC.xDate = RS0["xDate"].ToString(); }
                        if (RS0["xStyle"] is not null)
                        { RC.xStyle = RS0["xStyle"].ToString(); }
                        if (RS0["xCompName"] is not null)
                        { RC.xCompName = RS0["xCompName"].ToString(); }
                        LRC.Add(RC);
                    }
                }

                Int32 r = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xResID";
                row[1].Value = "Res Name";
                row[2].Value = "xRPID";
                row[3].Value = "RP Name";
                row[4].Value = "xPResID";
                row[5].Value = "PRes Name";
                row[6].Value = "xRate";
                row[7].Value = "xDate";
                row[8].Value = "xStyle";
                row[9].Value = "xCompName";
                mWS.FreezeRows(r);

                for (Int32 n = 0; n < LRC.Count; n++)
                {
                    r = r + 1;
                    row = mWS.Rows[r];
                    row[0].Value = LRC[n].xResID;
                    Resource nRes = new Resource();
                    if (Resources.xGetByID(LRC[n].xResID, out nRes))
                    {
                        row[1].Value = nRes.xName;
                    }
                    else
                    {
                        row[1].Value = "-"; row[1].Font.Color = System.Drawing.Color.Red;
                    }
                    row[2].Value = LRC[n].xRPID;
                    Processor aPros = new Processor();
                    // Processors.xGetByID follows the same found/not-found contract as the
                    // resource lookup, with the same red-dash fallback.
                    if (Processors.xGetByID(LRC[n].xRPID, out aPros))
                    {
                        row[3].Value = aPros.xName;
                    }
                    else
                    {
                        row[3].Value = "-"; row[3].Font.Color = System.Drawing.Color.Red;
                    }
                    row[4].Value = LRC[n].xPResID;
                    Resource nPRes = new Resource();
                    if (Resources.xGetByID(LRC[n].xPResID, out nPRes))
                    {
                        row[5].Value = nPRes.xName;
                    }
                    else
                    {
                        row[5].Value = "-"; row[5].Font.Color = System.Drawing.Color.Red;
                    }
                    row[6].Value = LRC[n].xRate;
                    row[7].Value = LRC[n].xDate;
                    row[8].Value = LRC[n].xStyle;
                    row[9].Value = LRC[n].xCompName;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { SpSh.Document.EndUpdate(); }
        }
        /// <summary>
        /// Builds a five-column header for transporter records. Each data row gets the transporter
        /// ID in column 0 and the resource ID in column 2, with that resource's name beside it in
        /// column 3. Exceptions are discarded silently, and a failed read leaves the sheet as it
        /// was.
        /// </summary>
        public static void PopResTransporter(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                Resources.DownLoad(DBConn);
                List<ResTransporter> LRC = new List<ResTransporter>();

                SqlCommand CM = new SqlCommand();
                CM.CommandType = CommandType.Text;
                CM.CommandText = "SELECT * FROM dbo.PTM_PrjResTransporter";
                CM.Connection = DBConn;

                using (SqlDataReader RS0 = CM.ExecuteReader())
                {
                    while (RS0.Read())
                    {
                        ResTransporter RC = new ResTransporter();
                        if (RS0["xResTransID"] is not null)
                        { RC.xResTransID = RS0["xResTransID"].ToString(); }
                        if (RS0["xResID"] is not null)
                        { RC.xResID = RS0["xResID"].ToString(); }
                        LRC.Add(RC);
                    }
                }

                Int32 r = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xResTransID";
                row[1].Value = "xResTransComp";
                row[2].Value = "xResID";
                row[3].Value = "xRes Name";
                row[4].Value = "xResComp";
                mWS.FreezeRows(r);

                for (Int32 n = 0; n < LRC.Count; n++)
                {
                    r = r + 1;
                    row = mWS.Rows[r];
                    // Rows are filled by fixed column index, so columns 0, 2 and 3 line up with
                    // the headers written above.
                    row[0].Value = LRC[n].xResTransID;
                    row[2].Value = LRC[n].xResID;
                    Resource nRes = new Resource();
                    if (Resources.xGetByID(LRC[n].xResID, out nRes))
                    {
                        row[3].Value = nRes.xName;
                    }
                    else
                    {
                        row[3].Value = "-"; row[3].Font.Color = System.Drawing.Color.Red;
                    }
                }
            }
            catch { }
            finally { SpSh.Document.EndUpdate(); }
        }
    }
}
