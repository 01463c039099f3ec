/*
 * Holds a shared in-memory queue of ComposeMail entries and keeps it in step with the
 * dbo.PTM_ComposeMail table. The queue is replaced by AddRange, extended by xAdd with one entry
 * per address, refilled from the table by DownLoad and written back over the whole table by
 * UpLoad. xPopDGV shows it in a grid, and xGetList hands out the same list object, so any change a
 * caller makes to that list reaches later uploads.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace DaldaDex
{
    public class ComposeMails
    {
        /// <summary>
        /// One static list is shared by every caller for the life of the process.
        /// </summary>
        static List<ComposeMail> mLst = new List<ComposeMail>();


        public static void AddRange(List<ComposeMail> xLst)
        {
            // The queue is replaced, not merged, so earlier entries are lost.
            mLst.Clear();
            mLst.AddRange(xLst);
        }

        /// <summary>
        /// Deletes every table row and then inserts the queue one row at a time, inside one
        /// transaction. A failure partway rolls the table back and the error is passed on.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            SqlTransaction tr = null;
            try
            {
                // BeginTransaction needs an open connection. While this transaction is pending,
                // every command on the connection must be given tr, which is why both commands
                // take it.
                tr = DBConn.BeginTransaction();
                using (SqlCommand DBCommDel = new SqlCommand("DELETE FROM dbo.PTM_ComposeMail", DBConn, tr))
                {
                    DBCommDel.ExecuteNonQuery();
                }

                foreach (var p in mLst)
                {
                    string strSQLIns = "INSERT INTO dbo.PTM_ComposeMail" +
                        " (xEmailID,xSubject,xBody,xFilePath)" +
                        " VALUES (@xEmailID,@xSubject,@xBody,@xFilePath)";

                    using (SqlCommand DBCommIns = new SqlCommand(strSQLIns, DBConn, tr))
                    {
                        DBCommIns.Parameters.AddRange(new SqlParameter[]
                        {
                            new SqlParameter("@xEmailID", (object)p.xEmailID ?? ""),
                            new SqlParameter("@xSubject", (object)p.xSubject ?? ""),
                            new SqlParameter("@xBody", (object)p.xBody ?? ""),
                            new SqlParameter("@xFilePath", (object)p.xFilePath ?? "")
                        });
                        DBCommIns.ExecuteNonQuery();
                    }
                }
                tr.Commit();
            }
            catch
            {
                if (tr != null)
                {
                    // Rollback can itself throw, for example on a broken connection. It is wrapped
                    // so that the bare throw below passes on the original error instead of the
                    // rollback error.
                    try
                    {
                        tr.Rollback();
                    }
                    catch
                    {
                    }
                }
                throw;
            }
            finally
            {
                if (tr != null)
                {
                    tr.Dispose();
                }
            }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The queue is emptied first, so a read that fails partway leaves it empty or
                // partly filled, and the error is swallowed.
                mLst.Clear();
                SqlCommand DBComm = new SqlCommand("SELECT * FROM dbo.PTM_ComposeMail", DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader dr = DBComm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ComposeMail p = new ComposeMail();

                        // NULL columns become "" and all values are trimmed.
                        p.xEmailID = dr["xEmailID"].ToString().Trim();
                        p.xSubject = dr["xSubject"].ToString().Trim();
                        p.xBody = dr["xBody"].ToString().Trim();
                        p.xFilePath = dr["xFilePath"].ToString().Trim();


                        mLst.Add(p);
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Every address gets its own entry with the same subject, body and file path; an empty
        /// list adds nothing.
        /// </summary>
        public static void xAdd(List<string> xLstEmailIds, string xSubject, string xBody, string xFilePath)
        {
            for (int i = 0; i < xLstEmailIds.Count; i++)
            {
                mLst.Add(new ComposeMail(xLstEmailIds[i], xSubject, xBody, xFilePath));
            }
        }

        public static void xPopDGV(DataGridView DGV)
        {
            // The grid's columns are rebuilt on each call, so whatever columns it had before are
            // discarded.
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
                var ind = DGV.Rows.Add();
                // The name comes from the Emails list; an address with no match there shows as "".
                DGV.Rows[ind].Cells["xName"].Value = Emails.xGetNameByEmailId(mLst[i].xEmailID);
                DGV.Rows[ind].Cells["xEmailId"].Value = mLst[i].xEmailID;
                DGV.Rows[ind].Cells["xSubject"].Value = mLst[i].xSubject;
                DGV.Rows[ind].Cells["xBody"].Value = mLst[i].xBody;
                // Only the bare file name is shown, so a path ending in report.pdf displays as
                // "report".
                DGV.Rows[ind].Cells["xFilePath"].Value = Path.GetFileNameWithoutExtension(mLst[i].xFilePath);
            }
        }



        public static List<ComposeMail> xGetList()
        {
            // This is the live queue, not a copy.
            return mLst;
        }


    }
}
