/*
 * Keeps one process-wide list of outgoing mail rows, one recipient per entry, and mirrors it to
 * and from the table dbo.PTM_ComposeMail. AddRange and xAdd fill the list, UpLoad replaces the
 * whole table with it, DownLoad replaces the list with the table, and xPopDGV shows it in a grid.
 * xGetList hands out the live list itself, so edits made through it change what the next UpLoad
 * writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;

namespace DaldaDex
{
    public class ComposeMails
    {
        private static List<CQBClasses.ComposeMail> mLst = new List<CQBClasses.ComposeMail>();

        /// <summary>
        /// Replaces the contents instead of appending, while keeping the same list object that
        /// xGetList returned earlier.
        /// </summary>
        public static void AddRange(List<CQBClasses.ComposeMail> xLst)
        {
            mLst.Clear();
            mLst.AddRange(xLst);
        }

        /// <summary>
        /// Unlike the other methods here, an error is rethrown to the caller after the rollback.
        /// Null fields are stored as empty strings.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            string xSQL = "";
            SqlTransaction xTran = null;
            try
            {
                xTran = DBConn.BeginTransaction();
                // The delete and all inserts run in one transaction, so a failure keeps the old rows.
                using (SqlCommand xDel = new SqlCommand("DELETE FROM dbo.PTM_ComposeMail", DBConn, xTran))
                {
                    xDel.ExecuteNonQuery();
                }

                foreach(CQBClasses.ComposeMail eMail in mLst)
                {
                    xSQL  = "INSERT INTO dbo.PTM_ComposeMail (xEmailID,xSubject,xBody,xFilePath) VALUES (" + 
                             "@xEmailID,@xSubject,@xBody,@xFilePath"
                             + ")";
                    using (SqlCommand xCmd = new SqlCommand(xSQL, DBConn, xTran))
                    {
                        xCmd.Parameters.Add(new SqlParameter("@xEmailID", (object)eMail.xEmailID ?? ""));
                        xCmd.Parameters.Add(new SqlParameter("@xSubject", (object)eMail.xSubject ?? ""));
                        xCmd.Parameters.Add(new SqlParameter("@xBody", (object)eMail.xBody ?? ""));
                        xCmd.Parameters.Add(new SqlParameter("@xFilePath", (object)eMail.xFilePath ?? ""));
                        xCmd.ExecuteNonQuery();
                    }
                }
                xTran.Commit();
            }
            catch
            {
                // A failing rollback is ignored so that the original exception is the one
                // rethrown.
                try { if (xTran != null) xTran.Rollback(); } catch { }
                throw;
            }
            finally
            {
                if (xTran != null) xTran.Dispose();
            }
        }

        /// <summary>
        /// Clears the list first, so after a read error it holds only the rows read before the
        /// error, with nothing reported. NULL columns become empty strings.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_ComposeMail", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader Dr = cmd.ExecuteReader())
                {
                    while (Dr.Read())
                    {
                        CQBClasses.ComposeMail oEmail = new CQBClasses.ComposeMail();
                        oEmail.xEmailID = Dr["xEmailID"].ToString().Trim();
                        oEmail.xSubject  = Dr["xSubject"].ToString().Trim();
                        oEmail.xBody     = Dr["xBody"].ToString().Trim();
                        oEmail.xFilePath = Dr["xFilePath"].ToString().Trim();
                        mLst.Add(oEmail);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Appends one entry per address, all sharing the subject, body and path. An empty address
        /// list adds nothing.
        /// </summary>
        public static void xAdd(List<string> xLstEmailIds, string xSubject, string xBody, string xFilePath)
        {
            for (int i = 0; i < xLstEmailIds.Count; i++)
            {
                mLst.Add(new CQBClasses.ComposeMail(xLstEmailIds[i], xSubject, xBody, xFilePath));
            }
        }

        public static void xPopDGV(DataGridView DGV)
        {
            // Clearing the columns also drops the old rows, so each call starts from an empty
            // grid.
            DGV.Columns.Clear();
            DGV.Columns.Add("xName", "xName");
            DGV.Columns.Add("xEmailId", "EmailId");
            DGV.Columns.Add("xSubject", "Subject");
            DGV.Columns.Add("xBody", "Body");
            DGV.Columns.Add("xFilePath", "FilePath");
            DGV.Columns["xEmailId"].Width = 200;
            DGV.Columns["xSubject"].Width = 200;
            DGV.Columns["xBody"].Width = 200;
            DGV.Columns["xFilePath"].Width = 200;

            for (int i = 0; i < mLst.Count; i++)
            {
                int k = DGV.Rows.Add();
                // The name comes from the Emails address book and is empty when no entry there has
                // this address.
                DGV.Rows[k].Cells["xName"].Value    = Emails.xGetNameByEmailId(mLst[i].xEmailID); 
                DGV.Rows[k].Cells["xEmailId"].Value = mLst[i].xEmailID;
                DGV.Rows[k].Cells["xSubject"].Value = mLst[i].xSubject; 
                DGV.Rows[k].Cells["xBody"].Value    = mLst[i].xBody; 
                // Only the bare file name is shown, so "C:\Out\report.pdf" appears as "report".
                DGV.Rows[k].Cells["xFilePath"].Value= Path.GetFileNameWithoutExtension(mLst[i].xFilePath); 
            }
        }

        public static List<CQBClasses.ComposeMail> xGetList()
        {
            return mLst;
        }
    }
}
