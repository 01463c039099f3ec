/*
 * Loads SQL Server tables into DevExpress spreadsheet worksheets. Three methods share one pattern:
 * read a whole table through a data reader into a list, open an update batch on the document,
 * clear the worksheet, write headers in row 0 and write one record per row from row 1.
 * PopMyBookPrjUser first loads the project and user lists, so it can show names next to the IDs it
 * reads. xPopWSTableCount opens its own connection and writes a row count for each project table
 * into the active worksheet. Every method discards exceptions, so the caller gets no sign that a
 * fill stopped part way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGantt;
using DevExpress.XtraTreeList.Nodes;



namespace DaldaDex
{
    public partial class PopDataViewer
    {
        public static void PopMyBookPrjUser(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updating = false;
            // Any exception is discarded, whether from the query, a lookup or a cell write. Rows
            // already written stay on the sheet, and the finally block still closes the batch.
            try
            {
                // Both lists are loaded before the loop so the xGetByID lookups below can find a
                // name for each ID. They use the same DBConn as the query, which has to be open
                // because ExecuteReader needs an open connection.
                MBProjects.DownLoad(DBConn);
                MyBookUsers.DL_MB(DBConn);

                List<DrareRel.MBPrjUser> Datas = new List<DrareRel.MBPrjUser>();
                SqlCommand Cmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookPrjUser", DBConn)
                {
                    CommandType = CommandType.Text
                };
                using (SqlDataReader reader = Cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DrareRel.MBPrjUser d = new DrareRel.MBPrjUser();
                        // The indexer returns DBNull.Value for a SQL NULL rather than null, so
                        // this test passes and ToString stores an empty string.
                        if (reader["xPrjID"] != null)
                            d.xPrjID = reader["xPrjID"].ToString();
                        if (reader["xUserID"] != null)
                            d.xUserID = reader["xUserID"].ToString();

                        Datas.Add(d);
                    }
                }
                // The index starts at 0 and is raised before each write, so the first record goes
                // to row 1 under the header.
                int _rowIndex = 0;

                // BeginUpdate comes after the query; the finally block ends the batch only once it
                // has begun, so a failed read leaves the sheet's update state as it was.
                SpSh.Document.BeginUpdate();
                updating = true;


                // The used range is cleared after all records are read. A failed query therefore
                // leaves the previous contents of the sheet in place.
                mWS.GetUsedRange().Clear();

                Row _row = mWS.Rows[0];
                _row[0].Value = "xId";
                _row[1].Value = "xPrjID";
                _row[2].Value = "xPrj";
                _row[3].Value = "xUserID";
                _row[4].Value = "xUser";
                // FreezeRows(0) freezes the first row, so the header stays visible while the sheet
                // scrolls.
                mWS.FreezeRows(0);
                for (int i = 0; i < Datas.Count; i++)
                {
                    _rowIndex += 1;
                    _row = mWS.Rows[_rowIndex];
                    _row[1].Value = Datas[i].xPrjID;
                    
                    DrareRel.MBProject _prj = new DrareRel.MBProject();
                    // A project ID with no match puts a red "-" in column 2 and leaves the ID
                    // itself in column 1. For example, an ID with no matching project shows the ID
                    // with a red dash beside it.
                    if (MBProjects.xGetByID(Datas[i].xPrjID, out _prj))
                    {
                        _row[2].Value = _prj.xName;
                    }
                    else
                    {
                        _row[2].Value = "-";
                        _row[2].Font.Color = Color.Red;
                    }

                    _row[3].Value = Datas[i].xUserID;

                    DrareRel.MBUser _user = new DrareRel.MBUser();
                    // A user ID is resolved the same way as the project ID: the name goes in
                    // column 4, or a red dash when the lookup fails.
                    if (MyBookUsers.xGetByID(Datas[i].xUserID, out _user))
                    {
                        _row[4].Value = _user.xName;
                    }
                    else
                    {
                        _row[4].Value = "-";
                        _row[4].Font.Color = Color.Red;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
        /// <summary>
        /// Copies dbo.PTM_MyBookSS into mWS as xID, xName and xSeqNo columns. The read and fill
        /// order is the same as in PopMyBookPrjUser, but there are no name lookups.
        /// </summary>
        public static void PopMyBookSS(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<CQBClasses.SS> Datas = new List<CQBClasses.SS>();
                SqlCommand Cmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookSS", DBConn)
                {
                    CommandType = CommandType.Text
                };
                using (SqlDataReader reader = Cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.SS d = new CQBClasses.SS();
                        if (reader["xID"] != null)
                            d.xID = reader["xID"].ToString();

                        if (reader["xName"] != null)
                            d.xName = reader["xName"].ToString();

                        // xSeqNo is the only column tested for DBNull, because Convert.ToInt32 on
                        // the empty string that a NULL would give throws. With the test, a NULL
                        // leaves the field at its default. Text such as "7" parses to 7. Text that
                        // is not an integer throws and ends the whole fill.
                        if (reader["xSeqNo"] != null && !(reader["xSeqNo"] is DBNull))
                            d.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString());

                        Datas.Add(d);
                    }
                }
                int _rowIndex = 0;

                // As in the method above, the batch opens only after the reader is closed, so the
                // query and the sheet update never overlap.
                SpSh.Document.BeginUpdate();
                updating = true;

                mWS.GetUsedRange().Clear();

                Row _row = mWS.Rows[0];
                _row[0].Value = "xID";
                _row[1].Value = "xName";
                _row[2].Value = "xSeqNo";
                mWS.FreezeRows(0);
                for (int i = 0; i < Datas.Count; i++)
                {
                    _rowIndex += 1;
                    _row = mWS.Rows[_rowIndex];
                    _row[0].Value = Datas[i].xID;
                    _row[1].Value = Datas[i].xName;
                    // xSeqNo is written as a number, not text, so the spreadsheet can sort it
                    // numerically.
                    _row[2].Value = Datas[i].xSeqNo;
                }
            }
            catch
            {
            }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
        /// <summary>
        /// Copies every column of dbo.PTM_MyBookPrjReCon into mWS, one record per row.
        /// </summary>
        public static void PopMyBookPrjReCon(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<CQBClasses.PrjReCon> Datas = new List<CQBClasses.PrjReCon>();
                SqlCommand Cmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookPrjReCon", DBConn)
                {
                    CommandType = CommandType.Text
                };
                using (SqlDataReader reader = Cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.PrjReCon d = new CQBClasses.PrjReCon();
                        if (reader["xType"] != null)
                            d.xType = reader["xType"].ToString();
                        if (reader["xDate"] != null)
                            d.xDate = reader["xDate"].ToString();
                        // As in PopMyBookSS, a NULL sequence number is skipped instead of
                        // converted. Every other column becomes a string, and a NULL becomes an
                        // empty string.
                        if (reader["xSeqNo"] != null && !(reader["xSeqNo"] is DBNull))
                            d.xSeqNo =Convert.ToInt32( reader["xSeqNo"].ToString());
                        if (reader["xV1"] != null)
                            d.xV1 = reader["xV1"].ToString();
                        if (reader["xV2"] != null)
                            d.xV2 = reader["xV2"].ToString();
                        if (reader["xV3"] != null)
                            d.xV3 = reader["xV3"].ToString();
                        if (reader["xV4"] != null)
                            d.xV4 = reader["xV4"].ToString();
                        if (reader["xV5"] != null)
                            d.xV5 = reader["xV5"].ToString();
                        if (reader["xV6"] != null)
                            d.xV6 = reader["xV6"].ToString();
                        if (reader["xV7"] != null)
                            d.xV7 = reader["xV7"].ToString();
                        if (reader["xV8"] != null)
                            d.xV8 = reader["xV8"].ToString();
                        if (reader["xV9"] != null)
                            d.xV9 = reader["xV9"].ToString();
                        if (reader["xV10"] != null)
                            d.xV10 = reader["xV10"].ToString();
                        // xFont is copied as plain text into column 14 and is not applied as cell
                        // formatting.
                        if (reader["xFont"] != null)
                            d.xFont = reader["xFont"].ToString();
                        Datas.Add(d);
                    }
                }
                int _rowIndex = 0;

                SpSh.Document.BeginUpdate();
                updating = true;

                mWS.GetUsedRange().Clear();

                Row _row = mWS.Rows[0];
                // The header and the data both skip column 2. xSeqNo sits in column 3, xV1 to xV10
                // in columns 4 to 13 and xFont in column 14. Any new column has to be added at the
                // same index in both places to stay aligned.
                _row[0].Value = "xType";
                _row[1].Value = "xDate";
                _row[3].Value = "xSeqNo";
                _row[4].Value = "xV1";
                _row[5].Value = "xV2";
                _row[6].Value = "xV3";
                _row[7].Value = "xV4";
                _row[8].Value = "xV5";
                _row[9].Value = "xV6";
                _row[10].Value = "xV7";
                _row[11].Value = "xV8";
                _row[12].Value = "xV9";
                _row[13].Value = "xV10";
                _row[14].Value = "xFont";

                mWS.FreezeRows(0);
                for (int i = 0; i < Datas.Count; i++)
                {
                    _rowIndex += 1;
                    _row = mWS.Rows[_rowIndex];
                    _row[0].Value = Datas[i].xType;
                    _row[1].Value = Datas[i].xDate;
                    _row[3].Value = Datas[i].xSeqNo;
                    _row[4].Value = Datas[i].xV1;
                    _row[5].Value = Datas[i].xV2;
                    _row[6].Value = Datas[i].xV3;
                    _row[7].Value = Datas[i].xV4;
                    _row[8].Value = Datas[i].xV5;
                    _row[9].Value = Datas[i].xV6;
                    _row[10].Value = Datas[i].xV7;
                    _row[11].Value = Datas[i].xV8;
                    _row[12].Value = Datas[i].xV9;
                    _row[13].Value = Datas[i].xV10;
                    _row[14].Value = Datas[i].xFont;
                }
            }
            catch
            {
            }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
        /// <summary>
        /// Fills the active worksheet with "Table Name" and "Row Count" headers, a wide first
        /// column, and one row per project table (ordered by xV2) with its row count in the
        /// project database that CQPrj names.
        /// </summary>
        public static void xPopWSTableCount(IWorkbook WB)
        {
            // BeginUpdate is called before the try block, so the finally block can end the batch
            // without the flag the other methods use.
            WB.BeginUpdate();

            try
            {
                Worksheet _ws = WB.Worksheets.ActiveWorksheet;


                _ws.GetUsedRange().Clear();

                Row _row = _ws.Rows[0];
                _row.Font.Bold = true;
                _row[0].Value = "Table Name";
                _row[1].Value = "Row Count";
                // The first column is widened so long table names show in full.
                _ws.Columns[0].Width = 700;
                _ws.FreezeRows(0);

                // The list of tables comes from TBStrs.GetTables_Prj and is sorted by xV2, which
                // serves as the table name in both the sheet and the query.
                List<CQBClasses.V1V2V3> _Tables = TBStrs.GetTables_Prj().OrderBy(p => p.xV2).ToList();
                // This method builds its own connection from the CQPrj connection string, and the
                // using block disposes it even when a count fails.
                using (SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj))
                {
                    DBConn.Open();
                    for (int i = 0; i < _Tables.Count; i++)
                    {
                        // Row i + 1 leaves the header row alone. For example, the third table (i =
                        // 2) is written to row 3.
                        _ws.Rows[i + 1][0].Value = _Tables[i].xV2;
                        // The table name is placed in brackets inside the SQL text. If one count
                        // fails, the loop stops: rows already written keep their counts and the
                        // later rows stay empty.
                        _ws.Rows[i + 1][1].Value = Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM dbo.[" + _Tables[i].xV2 + "]", DBConn).ExecuteScalar());
                    }
                }
            }
            catch
            {
            }
            finally
            {
                WB.EndUpdate();
            }
        }

    }
}
