/*
 * Keeps a static in-memory list of MoApp_DLImage records that mirrors the table
 * dbo.PTM_MoApp_DLImage, and moves those records between the database, a TreeView, a DataGridView
 * and a spreadsheet. DownLoad fills the list from the table and xAdd edits it in memory. UpLoad
 * writes the list back by deleting every row and inserting one row per record; UpLoadAll does the
 * same with a given list and then adopts that list. xPopTV, PopDGV1 and PopWS1 only read the list,
 * and the two grid methods keep records whose image id starts with a given eight-character key,
 * shading rows whose image file exists on disk. Most methods catch every exception and return an
 * empty or default result, while UpLoad rethrows.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Microsoft.Data.SqlClient;
using CQBClasses;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.Spreadsheet;
using System.Net.Mail;
using System.Net.NetworkInformation;

namespace DaldaDex
{
    public class MoApp_DLImages
    {
        /// <summary>
        /// Shared cache for every method in the class. DownLoad, AddRange and UpLoadAll replace its
        /// contents, xAdd edits it, and the display methods only read it.
        /// </summary>
        static List<MoApp_DLImage> mLst = new List<MoApp_DLImage>();
        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal, and turns
        /// null into an empty string. For example, it's becomes it''s.
        /// </summary>
        private static string xEsc(string xStr)
        {
            return (xStr ?? "").Replace("'", "''");
        }
        public static void AddRange(SqlConnection DBConn, List<MoApp_DLImage> xLst)
        {
            // The cache is replaced before the upload runs, so it keeps the new records even when
            // UpLoad fails. The exception UpLoad rethrows is swallowed here.
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the table with the cache one INSERT per record. Numbers are written through
        /// default ToString, so their format follows the current culture. On an error the delete
        /// and inserts are rolled back and the exception is passed on.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            SqlTransaction xTrans = null;
            try
            {
                // BeginTransaction needs an open connection. If it throws, xTrans stays null and
                // the catch only rethrows.
                xTrans = DBConn.BeginTransaction();
                string xStr = "DELETE FROM dbo.PTM_MoApp_DLImage";
                // SqlClient requires every command on a connection with a pending local
                // transaction to carry that transaction, so the delete and each insert are all
                // bound to xTrans.
                new SqlCommand(xStr, DBConn, xTrans).ExecuteNonQuery();
                foreach (var xItm in mLst)
                {
                    // The four numbers are wrapped in quotes like the strings. With xL = 2.5, a
                    // culture that uses a comma decimal separator produces the literal '2,5'.
                    string xVal = "'" + xEsc(xItm.xWF) + "','" + xEsc(xItm.xItem) + "','" + xEsc(xItm.xRes) + "','" + xEsc(xItm.xProcessor) + "','" + xEsc(xItm.xImageId) + "','" + xEsc(xItm.xSender) +
                        "','" + xEsc(xItm.xKMtr) + "','" + xItm.xL + "','" + xItm.xB + "','" + xItm.xD + "','" + xItm.xV1 + "'";
                    string Str = "INSERT INTO dbo.PTM_MoApp_DLImage (xWF,xItem,xRes,xProcessor,xImageId,xSender,xKMtr,xL,xB,xD,xV1)" +
                        " VALUES (" + xVal + ")";
                    new SqlCommand(Str, DBConn, xTrans).ExecuteNonQuery();
                }
                xTrans.Commit();
            }
            catch
            {
                // Undoes the delete and any inserts already run, so the table keeps its old rows.
                if (xTrans != null) xTrans.Rollback();
                throw;
            }
        }
        /// <summary>
        /// Writes the given list to the table, then replaces the cache with it.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn, List<MoApp_DLImage> xLst)
        {
            try
            {
                string xStr = "DELETE FROM dbo.PTM_MoApp_DLImage";
                // These statements run without a transaction. Each one stands on its own, and the
                // catch below rolls nothing back.
                CQSQL.ExeNonQuery(DBConn, xStr, false);
                foreach (var xItm in xLst)
                {
                    string xVal = "'" + xEsc(xItm.xWF) + "','" + xEsc(xItm.xItem) + "','" + xEsc(xItm.xRes) + "','" + xEsc(xItm.xProcessor) + "','" + xEsc(xItm.xImageId) + "','" + xEsc(xItm.xSender) +
                        "','" + xEsc(xItm.xKMtr) + "','" + xItm.xL + "','" + xItm.xB + "','" + xItm.xD + "','" + xItm.xV1 + "'";
                    string Str = "INSERT INTO dbo.PTM_MoApp_DLImage (xWF,xItem,xRes,xProcessor,xImageId,xSender,xKMtr,xL,xB,xD,xV1)" +
                        " VALUES (" + xVal + ")";
                    CQSQL.ExeNonQuery(DBConn, Str, false);
                }
                // The cache is only replaced once the delete and every insert have returned. If
                // any of them throws, the exception is swallowed and the old cache stays.
                mLst.Clear();
                mLst.AddRange(xLst);
            }
            catch { }
        }
        /// <summary>
        /// Reads every remaining row from a reader the caller owns and does not dispose it. The
        /// shared cache is not touched.
        /// </summary>
        public static List<MoApp_DLImage> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<MoApp_DLImage> Lst = new List<MoApp_DLImage>();
                while (oReader.Read())
                {
                    MoApp_DLImage I = new MoApp_DLImage();
                    I.xWF = oReader["xWF"].ToString().Trim();
                    I.xItem = oReader["xItem"].ToString().Trim();
                    I.xRes = oReader["xRes"].ToString().Trim();
                    I.xProcessor = oReader["xProcessor"].ToString().Trim();
                    I.xImageId = oReader["xImageId"].ToString().Trim();
                    I.xSender = oReader["xSender"].ToString().Trim();
                    I.xKMtr = oReader["xKMtr"].ToString().Trim();
                    I.xL = Convert.ToDouble(oReader["xL"].ToString());
                    I.xB = Convert.ToDouble(oReader["xB"].ToString());
                    I.xD = Convert.ToDouble(oReader["xD"].ToString());
                    // Convert.ToInt16 accepts only -32768 to 32767. A larger stored value throws
                    // OverflowException, which also ends in an empty list.
                    I.xV1 = Convert.ToInt16(oReader["xV1"].ToString());
                    Lst.Add(I);
                }
                return Lst;
            }
            catch
            {
                return new List<MoApp_DLImage>();
            }
        }
        /// <summary>
        /// On success this returns the cache itself, not a copy, so changes the caller makes to the
        /// result change the cache.
        /// </summary>
        public static List<MoApp_DLImage> DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The cache is cleared first. If a later row fails to convert, the cache keeps the
                // rows read before it, while the caller receives a new empty list.
                mLst.Clear();
                string Str = "SELECT * FROM dbo.PTM_MoApp_DLImage";
                SqlCommand cmd = new SqlCommand(Str, DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        MoApp_DLImage I = new MoApp_DLImage();
                        I.xWF = oReader["xWF"].ToString().Trim();
                        I.xItem = oReader["xItem"].ToString().Trim();
                        I.xRes = oReader["xRes"].ToString().Trim();
                        I.xProcessor = oReader["xProcessor"].ToString().Trim();
                        I.xImageId = oReader["xImageId"].ToString().Trim();
                        I.xSender = oReader["xSender"].ToString().Trim();
                        I.xKMtr = oReader["xKMtr"].ToString().Trim();
                        I.xL = Convert.ToDouble(oReader["xL"].ToString());
                        I.xB = Convert.ToDouble(oReader["xB"].ToString());
                        I.xD = Convert.ToDouble(oReader["xD"].ToString());
                        I.xV1 = Convert.ToInt16(oReader["xV1"].ToString());
                        mLst.Add(I);
                    }
                }
                return mLst;
            }
            catch
            {
                return new List<MoApp_DLImage>();
            }
        }
        /// <summary>
        /// Adds one root node per cached record, in cache order, with the image id as the node
        /// text.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                {
                    for (int i = 0; i < mLst.Count; i++)
                    {
                        TV.Nodes.Add(mLst[i].xImageId);
                    }
                }
            }
            catch { }
        }
        public static bool xAdd(string xKMtr, string xWF, string xItem, string xRes, string xProcessor, string xImageId, double xL, double xB, double xD, string xSender)
        {
            try
            {
                // Removing any record with the same sender and image id first keeps that pair
                // unique in the cache. Only memory changes; the table is written later by UpLoad.
                mLst.RemoveAll(p => p.xSender == xSender && p.xImageId == xImageId);
                mLst.Add(new MoApp_DLImage(xKMtr, xWF, xItem, xRes, xProcessor, xImageId, xL, xB, xD, xSender));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Rebuilds all columns on every call, then adds one row for each cached record whose image
        /// id begins with xDate.
        /// </summary>
        public static void PopDGV1(DataGridView DGV, string xDate)
        {
            {
                DGV.Columns.Clear();
                DGV.Columns.Add("User", "User");
                DGV.Columns.Add("WF", "WorkFront");
                DGV.Columns.Add("Item", "Item");
                DGV.Columns.Add("RP", "Processor");
                DGV.Columns.Add("Res", "Res");
                DGV.Columns.Add("CH", "CH");
                DGV.Columns.Add("L", "L");
                DGV.Columns.Add("B", "B");
                DGV.Columns.Add("D", "D");
                DGV.Columns.Add("DateTime", "DateTime");
                DGV.Columns["User"].Width = 100;
                DGV.Columns["WF"].Width = 150;
                DGV.Columns["Item"].Width = 150;
                DGV.Columns["RP"].Width = 150;
                DGV.Columns["Res"].Width = 150;
                DGV.Columns["CH"].Width = 80;
                DGV.Columns["L"].Width = 50;
                DGV.Columns["B"].Width = 50;
                DGV.Columns["D"].Width = 50;
                DGV.Columns["DateTime"].Width = 200;
                // Only the first eight characters are compared, so xDate must be eight characters
                // to match anything. An image id shorter than eight characters makes Substring
                // throw, and this method has no catch to stop it.
                var xLstbyDate = mLst.FindAll(p => p.xImageId.Substring(0, 8) == xDate);
                for (int i = 0; i < xLstbyDate.Count; i++)
                {
                    int x = DGV.Rows.Add();
                    DGV.Rows[x].Cells["User"].Value = MyBookUsers.xGetNameFromIMEIno(xLstbyDate[i].xSender);
                    DGV.Rows[x].Cells["WF"].Value = WorkFronts.xGetNameFromID(xLstbyDate[i].xWF);
                    // Both the Item and Res cells resolve their ids through
                    // Resources.xGetNameFromID.
                    DGV.Rows[x].Cells["Item"].Value = Resources.xGetNameFromID(xLstbyDate[i].xItem);
                    DGV.Rows[x].Cells["RP"].Value = Processors.xGetNameFromID(xLstbyDate[i].xProcessor);
                    DGV.Rows[x].Cells["Res"].Value = Resources.xGetNameFromID(xLstbyDate[i].xRes);
                    DGV.Rows[x].Cells["CH"].Value = xLstbyDate[i].xKMtr;
                    DGV.Rows[x].Cells["L"].Value = xLstbyDate[i].xL;
                    DGV.Rows[x].Cells["B"].Value = xLstbyDate[i].xB;
                    DGV.Rows[x].Cells["D"].Value = xLstbyDate[i].xD;
                    DGV.Rows[x].Cells["DateTime"].Value = xLstbyDate[i].xImageId;
                    // For an image id ABC, the file checked is GVar.Path.Report +
                    // DLImages\ABC.jpg. A row is shaded green when that file exists.
                    if (File.Exists(GVar.Path.Report + @"DLImages\" + xLstbyDate[i].xImageId + ".jpg"))
                    {
                        DGV.Rows[x].DefaultCellStyle.BackColor = Color.LightGreen;
                    }
                }
            }
        }
        /// <summary>
        /// Writes the same filtered records as PopDGV1 into the workbook's active sheet, with the
        /// header in row 0 and data from row 1.
        /// </summary>
        public static void PopWS1(IWorkbook xWB, string xDate)
        {
            try
            {
                // BeginUpdate is paired with the EndUpdate in finally, so the workbook leaves
                // update mode even when filling fails partway.
                xWB.BeginUpdate();
                var xWS = xWB.Worksheets.ActiveWorksheet;
                // Clears the used range so rows from an earlier call do not remain below a shorter
                // new list.
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                xWS.FreezeRows(0);
                var xRow = xWS.Rows[0];
                xRow[0].Value = "User";
                xRow[1].Value = "WF";
                xRow[2].Value = "Item";
                xRow[3].Value = "Processor";
                xRow[4].Value = "Res";
                xRow[5].Value = "CH";
                xRow[6].Value = "L";
                xRow[7].Value = "B";
                xRow[8].Value = "D";
                xRow[9].Value = "DateTime";
                xWS.Columns[0].Width = 400;
                xWS.Columns[1].Width = 400;
                xWS.Columns[2].Width = 400;
                xWS.Columns[3].Width = 400;
                xWS.Columns[4].Width = 400;
                xWS.Columns[5].Width = 400;
                xWS.Columns[6].Width = 200;
                xWS.Columns[7].Width = 100;
                xWS.Columns[8].Width = 100;
                xWS.Columns[9].Width = 100;
                // The same eight-character prefix rule as in PopDGV1 applies. Here an id that is
                // too short throws into the catch, which stops the fill at that record.
                var xLstbyDate = mLst.FindAll(p => p.xImageId.Substring(0, 8) == xDate);
                var x = 0;
                for (int i = 0; i < xLstbyDate.Count; i++)
                {
                    // x is incremented before it is used, so the first data record lands in row 1,
                    // under the header.
                    x++;
                    var xRow1 = xWS.Rows[x];
                    xRow1[0].Value = MyBookUsers.xGetNameFromIMEIno(xLstbyDate[i].xSender);
                    xRow1[1].Value = WorkFronts.xGetNameFromID(xLstbyDate[i].xWF);
                    xRow1[2].Value = Resources.xGetNameFromID(xLstbyDate[i].xItem);
                    xRow1[3].Value = Processors.xGetNameFromID(xLstbyDate[i].xProcessor);
                    xRow1[4].Value = Resources.xGetNameFromID(xLstbyDate[i].xRes);
                    xRow1[5].Value = xLstbyDate[i].xKMtr;
                    xRow1[6].Value = xLstbyDate[i].xL;
                    xRow1[7].Value = xLstbyDate[i].xB;
                    xRow1[8].Value = xLstbyDate[i].xD;
                    xRow1[9].Value = xLstbyDate[i].xImageId;
                    if (File.Exists(GVar.Path.Report + @"DLImages\" + xLstbyDate[i].xImageId + ".jpg"))
                    {
                        xWS.Rows[x].Fill.BackgroundColor = Color.LightGreen;
                    }
                }
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// List.Find returns null when no record has this image id. An empty MoApp_DLImage comes
        /// back only when an exception is caught.
        /// </summary>
        public static MoApp_DLImage GetByImageId(string xImageid)
        {
            try
            {
                return mLst.Find(p => p.xImageId == xImageid);
            }
            catch { return new MoApp_DLImage(); }
        }
        /// <summary>
        /// Returns a new list, so adding or removing items in it does not change the cache.
        /// </summary>
        public static List<MoApp_DLImage> GetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch { return new List<MoApp_DLImage>(); }
        }
    }
}
