/*
 * Reads compliance rows of dbo.PTM_PrjTaskC for one nine-character item prefix and one reference
 * id, and turns them into TaskC objects. DownLoadByDPR builds a parameterized query, opens the
 * reader inside a using block and hands it to ActualDBDownLoad, which maps one TaskC per row.
 * Errors on this read path never reach the caller. A failed query gives an empty list, and a
 * failed row conversion gives the rows read before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CQBClasses;
using System.Text;
using DaldaDex;
namespace DaldaDex
{
    public static class DBCompliance_DL_UL
    {
        private static List<CQBClasses.TaskC> mLst = new List<TaskC>();

        private static bool DBULActual_DPR(Microsoft.Data.SqlClient.SqlConnection DBConn, List<TaskC> xLstNew)
        {
            try
            {
                int j = 0; int i2 = 0;
                do
                {
                    string xTS;

                    xTS = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                    bool xFlagData = false;
                    StringBuilder xSB = new StringBuilder();


                    for (int i = 0; i < 100; i++)
                    {
                        j = i2 * 100 + i;
                        if (j < xLstNew.Count)
                        {
                            var T = xLstNew[j];
                        }
                    }
                    i2++;
                    if (xFlagData)
                    {
                        string xQ = "INSERT INTO dbo.PTM_PrjTaskC (xPhaseID,xWFID9,xItemID,xDateFrom,xDateTo,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xQuantity,xAQuantity,xCompositionName,xSTId,xL,xW,xD,xNo,xUserId,xRemark,xRFIRemark,xIsComplete,V1,V2,V3,V4,V5,V6,V7,V8,V9,xApproval,xAppRemark1,xAppRemark2,xAppRemark3,xApproval1,xApproval2,xRefDPRId,xTimeStamp,xIFileName,xLatLong) VALUES" + xSB.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xQ);
                    }
                } while (j < xLstNew.Count);

                return true;
            }
            catch (Exception Ex)
            { MessageBox.Show(Ex.Message); return false; }
        }
        /// <summary>
        /// Reads the reader to its end but leaves closing it to the caller. xID, xItemID12 and
        /// xDate are trimmed before use, while the text columns after them are stored untrimmed. A
        /// failing xID or xDate conversion ends the read in the same way as a bad xRefDPRId.
        /// </summary>
        public static List<TaskC> ActualDBDownLoad(Microsoft.Data.SqlClient.SqlDataReader oReader)
        {
            List<TaskC> xLst = new List<TaskC>();
            try
            {
                while (oReader.Read())
                {
                    TaskC st = new TaskC();

                    st.xID = Convert.ToInt32(oReader["xID"].ToString().Trim());
                    st.xItemID12 = oReader["xItemID12"].ToString().Trim();
                    st.xDate = Convert.ToDouble(oReader["xDate"].ToString().Trim());
                    st.xCompliance = oReader["xCompliance"].ToString();
                    st.xUserId = oReader["xUserId"].ToString();
                    st.xTimeStamp = oReader["xTimeStamp"].ToString();
                    st.xIFileName = oReader["xIFileName"].ToString();
                    st.xLatLong = oReader["xLatLong"].ToString();
                    st.xCHByLatLong = oReader["xCHByLatLong"].ToString();
                    // A null or non-numeric xRefDPRId throws, and the read then returns the rows
                    // read before it.
                    st.xRefDPRId = Convert.ToInt32(oReader["xRefDPRId"].ToString());
                    xLst.Add(st);
                }
                return xLst;
            }
            catch
            { return xLst; }
        }
        public static List<TaskC> DownLoadByDPR(Microsoft.Data.SqlClient.SqlConnection DBConn, string xItemID9, string xRefDPRID)
        {
            try
            {
                List<TaskC> xLst = new List<TaskC>();
                // LEFT(xItemID12,9) compares only the first nine characters, so an xItemID12 of
                // 'ABCDEFGHIJKL' matches an xItemID9 of 'ABCDEFGHI'. Both values go in as
                // parameters, and a null argument is sent as an empty string rather than as
                // DBNull.
                string xQ = "SELECT * FROM dbo.PTM_PrjTaskC WHERE LEFT(xItemID12,9) = @xItemID9 AND xRefDPRId=@xRefDPRID";
                Microsoft.Data.SqlClient.SqlCommand xCmd = new Microsoft.Data.SqlClient.SqlCommand(xQ, DBConn);
                xCmd.CommandType = CommandType.Text;
                xCmd.Parameters.AddWithValue("@xItemID9", xItemID9 ?? "");
                xCmd.Parameters.AddWithValue("@xRefDPRID", xRefDPRID ?? "");
                using (Microsoft.Data.SqlClient.SqlDataReader oReader = xCmd.ExecuteReader())
                {
                    xLst = ActualDBDownLoad(oReader);
                }
                return xLst;
            }
            catch
            {
                // Any error from building or running the query lands here, for example a closed
                // connection making ExecuteReader throw. An empty result can therefore mean no
                // matching rows or a failed read.
                return new List<TaskC>();
            }
        }
    }
}
