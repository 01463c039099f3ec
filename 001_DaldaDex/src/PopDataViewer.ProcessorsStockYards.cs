/*
 * Fills a DevExpress worksheet with the rows of one project table, one table per method. Each
 * method runs SELECT * on the connection and reads every row into a list of CQBClasses objects.
 * Then, inside a BeginUpdate/EndUpdate batch, it clears the sheet's used range, writes a header in
 * row 0 and writes one record per following row. PopProcessor nests processor IDs by prefix. The
 * other four methods look up display names for ID columns through Processors or Resources after
 * calling their DownLoad, and show a red dash when a lookup fails. Every method swallows
 * exceptions, so a failure leaves the sheet as far as it got.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Writes the processor table as a three-level outline. IDs of length 3 are parents. IDs of
        /// length 6 belong to the parent whose ID is their first three characters. IDs of length 9
        /// belong to the 6-character ID they start with. Each record gets its own row, directly
        /// below its parent and any earlier siblings.
        /// </summary>
        public static void PopProcessor(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                List<CQBClasses.Processor> xLstProc = new List<CQBClasses.Processor>();

                // Columns are read by name below, so each named column must exist in
                // dbo.PTM_PrjProcessor. Otherwise the reader indexer throws and the catch ends the
                // method before the sheet is cleared.
                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.PTM_PrjProcessor", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;

                // ExecuteReader needs DBConn to be open already. The reader is disposed at the end
                // of this block, before any worksheet work starts.
                using (Microsoft.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.Processor mT = new CQBClasses.Processor();
                        if (reader["xID"] != null) { mT.xID = reader["xID"].ToString(); }
                        if (reader["xCode"] != null) { mT.xCode = reader["xCode"].ToString(); }
                        if (reader["xName"] != null) { mT.xName = reader["xName"].ToString(); }
                        if (reader["xDescription"] != null) { mT.xDescription = reader["xDescription"].ToString(); }
                        // Only xSeqNo is tested against DBNull.Value, so a NULL leaves the field
                        // at its default. Text that Convert.ToInt32 cannot parse throws and ends
                        // the method through the catch.
                        if (reader["xSeqNo"] != DBNull.Value) { mT.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString()); }
                        if (reader["xEMailID"] != null) { mT.xEMailID = reader["xEMailID"].ToString(); }
                        if (reader["xMobNo"] != null) { mT.xMobNo = reader["xMobNo"].ToString(); }
                        if (reader["xPrjID"] != null) { mT.xPrjID = reader["xPrjID"].ToString(); }

                        xLstProc.Add(mT);
                    }
                }

                // xRow is pre-incremented before each record, so row 0 keeps the header and data
                // starts at row 1, with no gaps between levels.
                int xRow = 0;
                // BeginUpdate batches the sheet changes until EndUpdate in the finally block,
                // which runs both on success and after an exception.
                SpSh.Document.BeginUpdate();
                // Clearing the used range removes rows from a previous fill, which matters when
                // the new table is shorter than the old one.
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row NewRow = mWS.Rows[0];
                NewRow[0].Value = "xID";
                NewRow[1].Value = "xCode";
                NewRow[2].Value = "xName";
                NewRow[3].Value = "xDescription";
                NewRow[4].Value = "xSeqNo";
                NewRow[5].Value = "xEMailID";
                NewRow[6].Value = "xMobNo";
                NewRow[7].Value = "xPrjID";
                mWS.FreezeRows(0);

                // Top-level rows are ordered by string comparison of xID, so "102" follows "101".
                // Records whose xID length is not 3, 6 or 9 are never written to the sheet.
                List<CQBClasses.Processor> xLst3 = xLstProc.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();

                for (int C = 0; C < xLst3.Count; C++)
                {
                    xRow++;
                    NewRow = mWS.Rows[xRow];
                    NewRow[0].Value = xLst3[C].xID;
                    NewRow[1].Value = xLst3[C].xCode;
                    NewRow[2].Value = xLst3[C].xName;
                    NewRow[3].Value = xLst3[C].xDescription;
                    NewRow[4].Value = xLst3[C].xSeqNo;
                    NewRow[5].Value = xLst3[C].xEMailID;
                    NewRow[6].Value = xLst3[C].xMobNo;
                    NewRow[7].Value = xLst3[C].xPrjID;

                    // Children keep the order the reader returned them in, because FindAll does
                    // not sort. With parent "101", the record "101002" matches because its first
                    // three characters equal the parent ID, while "102002" does not. A 6-character
                    // ID with no matching 3-character parent never appears.
                    List<CQBClasses.Processor> xLst6 = xLstProc.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[C].xID);

                    for (int D = 0; D < xLst6.Count; D++)
                    {
                        xRow++;
                        NewRow = mWS.Rows[xRow];
                        NewRow[0].Value = xLst6[D].xID;
                        NewRow[1].Value = xLst6[D].xCode;
                        NewRow[2].Value = xLst6[D].xName;
                        NewRow[3].Value = xLst6[D].xDescription;
                        NewRow[4].Value = xLst6[D].xSeqNo;
                        NewRow[5].Value = xLst6[D].xEMailID;
                        NewRow[6].Value = xLst6[D].xMobNo;
                        NewRow[7].Value = xLst6[D].xPrjID;

                        // The same prefix rule applies one level down: "101002007" is listed under
                        // "101002". Each FindAll scans the whole of xLstProc, so every parent
                        // costs one full pass over the list.
                        List<CQBClasses.Processor> xLst9 = xLstProc.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[D].xID);

                        for (int E = 0; E < xLst9.Count; E++)
                        {
                            xRow++;
                            NewRow = mWS.Rows[xRow];
                            NewRow[0].Value = xLst9[E].xID;
                            NewRow[1].Value = xLst9[E].xCode;
                            NewRow[2].Value = xLst9[E].xName;
                            NewRow[3].Value = xLst9[E].xDescription;
                            NewRow[4].Value = xLst9[E].xSeqNo;
                            NewRow[5].Value = xLst9[E].xEMailID;
                            NewRow[6].Value = xLst9[E].xMobNo;
                            NewRow[7].Value = xLst9[E].xPrjID;
                        }
                    }
                }

            }
            catch { }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists each location row with the processor it refers to. The location's xID is kept as
        /// xProcID and serves both as column 0 and as the key for the lookup that fills name,
        /// description and sequence number.
        /// </summary>
        public static void PopStockYard(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                // Called once before the reader loop, ahead of every Processors.xGetByID lookup in
                // this method.
                Processors.DownLoad(DBConn);

                List<CQBClasses.Location> xLst = new List<CQBClasses.Location>();

                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.PTM_PrjLocation", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;

                using (Microsoft.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.Location mT = new CQBClasses.Location();
                        // The location's own xID column is stored in xProcID, and the rest of the
                        // method treats it as a processor ID.
                        if (reader["xID"] != null) { mT.xProcID = reader["xID"].ToString(); }
                        if (reader["xCH"] != null) { mT.xCH = reader["xCH"].ToString(); }
                        if (reader["xExtLead"] != DBNull.Value) { mT.xExtLead = Convert.ToDouble(reader["xExtLead"].ToString()); }
                        if (reader["xRD"] != DBNull.Value) { mT.xRD = Convert.ToDouble(reader["xRD"].ToString()); }
                        if (reader["xRemark"] != null) { mT.xRemark = reader["xRemark"].ToString(); }
                        xLst.Add(mT);
                    }
                }

                int xRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row NewRow = mWS.Rows[0];
                NewRow[0].Value = "xID";
                NewRow[1].Value = "xName";
                NewRow[2].Value = "xDescription";
                NewRow[3].Value = "xSeqNo";
                NewRow[4].Value = "xCH";
                NewRow[5].Value = "xExtLead";
                NewRow[6].Value = "xRD";
                NewRow[7].Value = "xRemark";
                mWS.FreezeRows(0);
                // Rows follow the reader's order, because no sorting is applied to locations.
                for (int A = 0; A < xLst.Count; A++)
                {
                    xRow++;
                    NewRow = mWS.Rows[xRow];
                    NewRow[0].Value = xLst[A].xProcID;
                    CQBClasses.Processor xT = new CQBClasses.Processor();
                    // On a failed lookup xT is not read, and columns 1 to 3 get a dash instead.
                    if (Processors.xGetByID(xLst[A].xProcID, out xT))
                    {
                        NewRow[1].Value = xT.xName;
                        NewRow[2].Value = xT.xDescription;
                        NewRow[3].Value = xT.xSeqNo;
                    }
                    else
                    {
                        NewRow[1].Value = "-";
                        NewRow[2].Value = "-";
                        NewRow[3].Value = "-";

                        // Font colour is set per cell, so only the three looked-up columns of this
                        // row turn red.
                        NewRow[1].Font.Color = System.Drawing.Color.Red;
                        NewRow[2].Font.Color = System.Drawing.Color.Red;
                        NewRow[3].Font.Color = System.Drawing.Color.Red;
                    }
                    // Location columns 4 to 7 are written whether or not the processor was found.
                    NewRow[4].Value = xLst[A].xCH;
                    NewRow[5].Value = xLst[A].xExtLead;
                    NewRow[6].Value = xLst[A].xRD;
                    NewRow[7].Value = xLst[A].xRemark;
                }
            }
            catch { }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the stock-yard/resource link rows. The Res column holds the name found through
        /// Resources.xGetByID for each ResId, and SeqNo and SYId are copied as read.
        /// </summary>
        public static void PopStockYardRes(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                // Runs before the reader loop, so every Resources.xGetByID lookup below comes
                // after it.
                Resources.DownLoad(DBConn);

                List<CQBClasses.SYRes> xLst = new List<CQBClasses.SYRes>();

                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.PTM_PrjSYRes", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;

                using (Microsoft.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.SYRes mT = new CQBClasses.SYRes();
                        // A NULL SeqNo leaves the int default, 0, which is what column 0 then
                        // shows.
                        if (reader["SeqNo"] != DBNull.Value) { mT.SeqNo = Convert.ToInt32(reader["SeqNo"].ToString()); }
                        if (reader["ResId"] != null) { mT.ResId = reader["ResId"].ToString(); }
                        if (reader["SYId"] != null) { mT.SYId = reader["SYId"].ToString(); }
                        xLst.Add(mT);
                    }
                }

                int xRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row NewRow = mWS.Rows[0];
                NewRow[0].Value = "SeqNo";
                NewRow[1].Value = "ResId";
                NewRow[2].Value = "Res";
                NewRow[3].Value = "SYId";
                mWS.FreezeRows(0);
                for (int A = 0; A < xLst.Count; A++)
                {
                    xRow++;
                    NewRow = mWS.Rows[xRow];
                    NewRow[0].Value = xLst[A].SeqNo;
                    NewRow[1].Value = xLst[A].ResId;
                    CQBClasses.Resource xT = new CQBClasses.Resource();
                    // Only column 2 depends on the lookup. On a miss it shows a red dash, while
                    // column 1 still shows the raw ResId.
                    if (Resources.xGetByID(xLst[A].ResId, out xT)) { NewRow[2].Value = xT.xName; }
                    else
                    {
                        NewRow[2].Value = "-";
                        NewRow[2].Font.Color = System.Drawing.Color.Red;
                    }
                    NewRow[3].Value = xLst[A].SYId;
                }
            }
            catch { }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Writes the dbo.PTM_PrjProcLBD rows with the xL, xB and xD values for each xRPID, adding
        /// the processor name found for that ID in column 1.
        /// </summary>
        public static void PopRPLBD(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                // Called before the loop, ahead of each Processors.xGetByID lookup on xRPID.
                Processors.DownLoad(DBConn);

                List<CQBClasses.ProcLBD> xLst = new List<CQBClasses.ProcLBD>();

                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.PTM_PrjProcLBD", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;

                using (Microsoft.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.ProcLBD mT = new CQBClasses.ProcLBD();
                        if (reader["xRPID"] != null) { mT.xRPID = reader["xRPID"].ToString(); }
                        // Each dimension is tested against DBNull.Value separately, so one row can
                        // have some values read and others left at the default 0.
                        if (reader["xL"] != DBNull.Value) { mT.xL = Convert.ToDouble(reader["xL"].ToString()); }
                        if (reader["xB"] != DBNull.Value) { mT.xB = Convert.ToDouble(reader["xB"].ToString()); }
                        if (reader["xD"] != DBNull.Value) { mT.xD = Convert.ToDouble(reader["xD"].ToString()); }
                        xLst.Add(mT);
                    }
                }

                int xRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row NewRow = mWS.Rows[0];
                NewRow[0].Value = "xRPID";
                NewRow[1].Value = "RPID Name";
                NewRow[2].Value = "xL";
                NewRow[3].Value = "xB";
                NewRow[4].Value = "xD";
                mWS.FreezeRows(0);
                for (int A = 0; A < xLst.Count; A++)
                {
                    xRow++;
                    NewRow = mWS.Rows[xRow];
                    NewRow[0].Value = xLst[A].xRPID;
                    CQBClasses.Processor xT = new CQBClasses.Processor();
                    // xRPID is looked up among processors, and a miss puts a red dash in the RPID
                    // Name column.
                    if (Processors.xGetByID(xLst[A].xRPID, out xT)) { NewRow[1].Value = xT.xName; }
                    else
                    {
                        NewRow[1].Value = "-";
                        NewRow[1].Font.Color = System.Drawing.Color.Red;
                    }
                    NewRow[2].Value = xLst[A].xL;
                    NewRow[3].Value = xLst[A].xB;
                    NewRow[4].Value = xLst[A].xD;
                }
            }
            catch { }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Writes the resource-processor mapping with two lookups per row. xProcessorID resolves to
        /// a processor name in column 4 and xResID to a resource name in column 6, and each falls
        /// back to a red dash on its own.
        /// </summary>
        public static void PopResProcessor(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                // Both DownLoad calls run before the loop because each row below queries both
                // Processors.xGetByID and Resources.xGetByID.
                Processors.DownLoad(DBConn); Resources.DownLoad(DBConn);

                List<CQBClasses.ResProcMap> xLst = new List<CQBClasses.ResProcMap>();

                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.PTM_PrjResProcessor", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;

                using (Microsoft.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.ResProcMap mT = new CQBClasses.ResProcMap();
                        if (reader["xID"] != null) { mT.xID = reader["xID"].ToString(); }
                        if (reader["xMonthPlan"] != null) { mT.xMonthPlan = reader["xMonthPlan"].ToString(); }
                        if (reader["xMonthExec"] != null) { mT.xMonthExec = reader["xMonthExec"].ToString(); }
                        if (reader["xProcessorID"] != null) { mT.xProcessorID = reader["xProcessorID"].ToString(); }
                        if (reader["xResID"] != null) { mT.xResID = reader["xResID"].ToString(); }
                        if (reader["xComp"] != null) { mT.xComp = reader["xComp"].ToString(); }
                        // xQty is the only column converted to a number. xMonthPlan and xMonthExec
                        // are kept as the text that ToString produces.
                        if (reader["xQty"] != DBNull.Value) { mT.xQty = Convert.ToDouble(reader["xQty"].ToString()); }
                        if (reader["xRemark"] != null) { mT.xRemark = reader["xRemark"].ToString(); }
                        xLst.Add(mT);
                    }
                }

                int xRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                // Ten header cells fill columns 0 to 9, and each name column sits right after the
                // ID it resolves.
                DevExpress.Spreadsheet.Row NewRow = mWS.Rows[0];
                NewRow[0].Value = "xID";
                NewRow[1].Value = "xMonthPlan";
                NewRow[2].Value = "xMonthExec";
                NewRow[3].Value = "xProcessorID";
                NewRow[4].Value = "xProcessor Name";
                NewRow[5].Value = "xResID";
                NewRow[6].Value = "xRes Name";
                NewRow[7].Value = "xComp";
                NewRow[8].Value = "xQty";
                NewRow[9].Value = "xRemark";
                mWS.FreezeRows(0);
                for (int A = 0; A < xLst.Count; A++)
                {
                    xRow++;
                    NewRow = mWS.Rows[xRow];
                    NewRow[0].Value = xLst[A].xID;
                    NewRow[1].Value = xLst[A].xMonthPlan;
                    NewRow[2].Value = xLst[A].xMonthExec;
                    NewRow[3].Value = xLst[A].xProcessorID;
                    CQBClasses.Processor xT = new CQBClasses.Processor();
                    // A processor miss and a resource miss are handled separately, so one row can
                    // show a name in one column and a red dash in the other.
                    if (Processors.xGetByID(xLst[A].xProcessorID, out xT)) { NewRow[4].Value = xT.xName; }
                    else
                    {
                        NewRow[4].Value = "-";
                        NewRow[4].Font.Color = System.Drawing.Color.Red;
                    }
                    NewRow[5].Value = xLst[A].xResID;
                    CQBClasses.Resource xT2 = new CQBClasses.Resource();
                    if (Resources.xGetByID(xLst[A].xResID, out xT2)) { NewRow[6].Value = xT2.xName; }
                    else
                    {
                        NewRow[6].Value = "-";
                        NewRow[6].Font.Color = System.Drawing.Color.Red;
                    }
                    // xComp, xQty and xRemark are copied straight from the mapping row without any
                    // lookup.
                    NewRow[7].Value = xLst[A].xComp;
                    NewRow[8].Value = xLst[A].xQty;
                    NewRow[9].Value = xLst[A].xRemark;
                }
            }
            catch { }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
    }
}
