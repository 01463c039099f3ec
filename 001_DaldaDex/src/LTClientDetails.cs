using Microsoft.Data.SqlClient;
using CQBClasses;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Master Table for PTM Autopopulate Info 
    /// </summary>
    public class LTClientDetails
    {
        /// <summary>
        /// List of Downloaded PTM Autopopulate Info
        /// </summary>
        public static List<LTClientDetail> mLst = new List<LTClientDetail>();

        /// <summary>
        /// Actual UpLoad Function to Database
        /// </summary>
        /// <param name="DBConn">Connection Object for SqlCommand.ExecuteNonQuery</param>
        /// <param name="xLst">List of LTClientDetail </param>
        private static bool ActualDBUpLoad(SqlConnection DBConn, List<LTClientDetail> xLst)
        {
            try
            {
                int xi = 0;
                int xd = 0;
                string xJV;
                string xSQL;

                // Rows go out in batches of up to 100, each batch as one multi-row INSERT with
                // three parameters per row (at most 300 per command). For 250 rows, batches cover
                // indexes 0-99, 100-199 and 200-249.
                do
                {
                    xJV = "";
                    StringBuilder xSQLNos = new StringBuilder();
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = DBConn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        for (int i = 0; i < 100; i++)
                        {
                            // Absolute list index for slot i of batch xd; with xd = 2 and i = 5
                            // this gives 205.
                            xi = xd * 100 + i;
                            if (i < 100 && xi < xLst.Count)
                            {
                                LTClientDetail xT = xLst[xi];
                                xSQLNos.Append(",(@c" + i + ",@a" + i + ",@e" + i + ")");
                                // A null field is sent as an empty string rather than DBNull, so
                                // the stored columns hold "" for missing values.
                                cmd.Parameters.AddWithValue("@c" + i, (object)xT.xClient ?? "");
                                cmd.Parameters.AddWithValue("@a" + i, (object)xT.xAuthorityEngineer ?? "");
                                cmd.Parameters.AddWithValue("@e" + i, (object)xT.xEPCContractor ?? "");
                                // Marks that this batch holds at least one row; an empty list or
                                // an exhausted final batch sends no command.
                                xJV = "J";
                            }
                        }
                        xd = xd + 1;
                        if (xJV != "")
                        {
                            // Substring(1) drops the leading comma added before the first row
                            // tuple.
                            xSQL = "INSERT INTO dbo.PTM_LabClientDetails (xClient,xAuthorityEngineer,xEPCContractor)" + " VALUES" + xSQLNos.ToString().Substring(1);
                            cmd.CommandText = xSQL;
                            cmd.ExecuteNonQuery();
                        }
                    }
                } while (xi < xLst.Count);
                return true;
            }
            catch
            {
                // Any failure in any batch returns false, and rows from batches already sent stay
                // in the table.
                return false;
            }
        }
        /// <summary>
        /// Actual DownLoad Function from Database
        /// </summary>
        /// <param name="oReader">SqlDataReader Object comprising of Records from Database</param>
        public static List<LTClientDetail> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<LTClientDetail> xLst = new List<LTClientDetail>();
                while (oReader.Read())
                {
                    LTClientDetail xT = new LTClientDetail();
                    // ToString on a DBNull column value yields an empty string, so null columns
                    // read back as "".
                    xT.xClient = oReader["xClient"].ToString();
                    xT.xAuthorityEngineer = oReader["xAuthorityEngineer"].ToString();
                    xT.xEPCContractor = oReader["xEPCContractor"].ToString();
                    xLst.Add(xT);
                }
                return xLst;
            }
            catch
            {
                // A read failure discards the rows read so far and returns an empty list.
                return new List<LTClientDetail>();
            }
        }
        /// <summary>
        /// UpLoad Function to Database for Single Record
        /// </summary>
        /// <param name="DBConn">Connection Object for SqlCommand.ExecuteNonQuery</param>
        /// <param name="xT">PTM Autopopulate Info</param>
        public static bool UpLoadSingle(SqlConnection DBConn, LTClientDetail xT)
        {
            try
            {
                // The result of ActualDBUpLoad is not checked, so this returns true even when the
                // insert failed.
                ActualDBUpLoad(DBConn, new List<LTClientDetail>() { xT });
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// UpLoad Function to Database
        /// </summary>
        /// <param name="DBConn">Connection Object for SqlCommand.ExecuteNonQuery</param>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                string xSQL = "";
                // The whole table is cleared before mLst is written back, within one transaction,
                // so the table ends up mirroring the cached list or stays as it was.
                xSQL = xSQL + "BEGIN TRANSACTION; DELETE FROM dbo.PTM_LabClientDetails";
                CQSQL.ExeNonQuery(DBConn, xSQL, false);
                bool xOK = ActualDBUpLoad(DBConn, mLst);
                xSQL = xOK ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION";
                using (SqlCommand cmd = new SqlCommand(xSQL, DBConn)) cmd.ExecuteNonQuery();
                return xOK;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// DownLoad Function from Database
        /// </summary>
        /// <param name="DBConn">Connection Object for SqlCommand.ExecuteFunction</param>
        public static LTClientDetail DownLoad(SqlConnection DBConn)
        {
            try
            {
                string xSQL = "";
                xSQL = xSQL + "SELECT * FROM dbo.PTM_LabClientDetails";

                SqlCommand cmd = new SqlCommand(xSQL, DBConn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    // Replaces the cached list with every row in the table.
                    mLst = ActualDBDownLoad(oReader);
                }
                // Only the first row is returned. With an empty table the index throws, and the
                // caller gets a blank LTClientDetail with null fields.
                return mLst[0];
            }
            catch
            {
                return new LTClientDetail();
            }
        }
        /// <summary>
        /// Returns all the LTClientDetails List
        /// </summary>
        public static List<LTClientDetail> xGetList()
        {
            try
            {
                // Returns a copy, so callers cannot change the cached list through the result.
                return mLst.ToList();
            }
            catch
            {
                return new List<LTClientDetail>();
            }
        }
        /// <summary>
        /// Add new LTClientDetails to the List
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<LTClientDetail> xLst)
        {
            try
            {
                // The cached list is replaced rather than merged, and UpLoad then rewrites the
                // table from it.
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch
            {
            }
        }
        /// <summary>
        /// For saving LTClientDetails to Database
        /// </summary>
        /// <param name="DBConn">Connection Object for SqlCommand.ExecuteFunction</param>
        /// <param name="txtClientName">ClientName TextBox</param>
        /// <param name="txtEngineer">Engineer TextBox</param>
        /// <param name="txtContractor">Contractor Textbox</param>
        public static void xSave(SqlConnection DBConn, TextBox txtClientName, TextBox txtEngineer, TextBox txtContractor)
        {
            try
            {
                LTClientDetail xT = new LTClientDetail();
                xT.xClient = txtClientName.Text.Trim();
                xT.xAuthorityEngineer = txtEngineer.Text.Trim();
                xT.xEPCContractor = txtContractor.Text.Trim();
                // Replaces the table contents with this row, so DownLoad returns it as the first
                // row read and xPop shows it.
                AddRange(DBConn, new List<LTClientDetail>() { xT });
            }
            catch
            {
            }
        }
        /// <summary>
        /// For fetching LTDetails info from Database
        /// </summary>
        /// <param name="DBConn">Connection Object for SqlCommand.ExecuteFunction</param>
        /// <param name="txtClientName">ClientName TextBox</param>
        /// <param name="txtEngineer">Engineer TextBox</param>
        /// <param name="txtContractor">Contractor Textbox</param>
        public static void xPop(SqlConnection DBConn, TextBox txtClientName, TextBox txtEngineer, TextBox txtContractor)
        {
            try
            {
                LTClientDetail xT = DownLoad(DBConn);
                txtClientName.Text = xT.xClient;
                txtEngineer.Text = xT.xAuthorityEngineer;
                txtContractor.Text = xT.xEPCContractor;
            }
            catch
            {
            }
        }
    }
}
