/*
 * Moves phase-detail values between a DevExpress spreadsheet row and a task's V1–V20 fields, and
 * saves tasks to dbo.PTM_PrjTask1. On the read path, xGetRowPhDtls takes the cells after the fixed
 * columns and passes each one to xGetPhDtlValue, which checks and normalises it according to the
 * detail's xType. Bad cells are turned red, and good values go into the task, which DPRUpdate then
 * writes. On the display path, ReviseAutoGenPrefix fills each auto-number prefix first, and
 * xPopPhDtlsValues then turns stored values back into cell text through xGetPhDtlsValues. Failures
 * come back as a false result rather than as exceptions.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace DaldaDex
{
    /// <summary>
    /// Holds no state. Every method gets its connection, rows and objects from the caller. The
    /// database methods need an open connection: on a closed one the command throws, and the catch
    /// turns that into false.
    /// </summary>
    public class DPRFunctions
    {

        /// <summary>
        /// Returns true only if every detail cell converts. A false result still leaves each good
        /// value assigned to the task, so the caller should check the result before saving.
        /// </summary>
        public static bool xGetRowPhDtls(SqlConnection DBConn, List<PhaseDetail> mLstPhDtl, int FixColCount, Row xRow, CQBClasses.Task xT)
        {
            try
            {
                bool xReturn = true;

                // Sorting gives a new local list, so the caller's list keeps its order. Cell i
                // after the fixed columns belongs to the i-th detail in name order. With
                // FixColCount 5 and details V2, V1, V10, the string sort gives V1, V10, V2, so V1
                // reads column 5, V10 reads column 6 and V2 reads column 7.
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                int xCount = mLstPhDtl.Count;
                string xValue = "";
                for (int i = 0; i < xCount; i++)
                {
                    int xColNo = i + FixColCount;
                    // DisplayText is the formatted text the sheet shows, so numbers and dates are
                    // parsed as they look to the user.
                    if (!xGetPhDtlValue(DBConn, xRow[xColNo].DisplayText.ToString(), xT.xPhaseID, mLstPhDtl[i], out xValue))
                    {
                        // The loop goes on after a failure, so every bad cell in the row is
                        // flagged in one pass.
                        xRow[xColNo].Font.Color = Color.Red;
                        xReturn = false;
                    }
                    else
                    {
                        // A detail whose column name is not V1 through V20 is still checked, but
                        // its converted value is dropped.
                        if (mLstPhDtl[i].xColName == "V1")
                        {
                            xT.V1 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V2")
                        {
                            xT.V2 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V3")
                        {
                            xT.V3 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V4")
                        {
                            xT.V4 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V5")
                        {
                            xT.V5 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V6")
                        {
                            xT.V6 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V7")
                        {
                            xT.V7 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V8")
                        {
                            xT.V8 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V9")
                        {
                            xT.V9 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V10")
                        {
                            xT.V10 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V11")
                        {
                            xT.V11 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V12")
                        {
                            xT.V12 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V13")
                        {
                            xT.V13 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V14")
                        {
                            xT.V14 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V15")
                        {
                            xT.V15 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V16")
                        {
                            xT.V16 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V17")
                        {
                            xT.V17 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V18")
                        {
                            xT.V18 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V19")
                        {
                            xT.V19 = xValue;
                        }
                        else if (mLstPhDtl[i].xColName == "V20")
                        {
                            xT.V20 = xValue;
                        }
                    }

                }
                return xReturn;
            }
            catch
            {
                // An exception partway through leaves the earlier V fields already set on the
                // task.
                return false;
            }
        }

        /// <summary>
        /// Writes the task's fields and all twenty V values over the row whose xID matches.
        /// </summary>
        public static bool DPRUpdate(SqlConnection DBConn, CQBClasses.Task xT)
        {
            try
            {
                // Only the values are parameters. The column list is fixed text, so any new V
                // column must be added both here and to the parameters below.
                string xQuery = "UPDATE dbo.PTM_PrjTask1 " +
                    " SET xWFID9 = @xWFID9 , xItemID = @xItemID" +
                             ",xRDFrom = @xRDFrom,xRDTo = @xRDTo" +
                             ",xKMtrFrom= @xKMtrFrom,xKMtrTo= @xKMtrTo" +
                             ",xQuantity= @xQuantity,xCompositionName= @xCompositionName" +
                             ",xSTId= @xSTId,xL= @xL,xW= @xW" +
                             ",xD= @xD,xNo= @xNo,xRemark= @xRemark";


                xQuery = xQuery + ",V1= @V1,V2= @V2,V3= @V3,V4= @V4" +
                                      ",V5= @V5,V6= @V6,V7= @V7,V8= @V8" +
                                      ",V9= @V9,v10= @V10";

                xQuery = xQuery + ",V11= @V11,V12= @V12,V13= @V13,V14= @V14" +
                                         ",V15= @V15,V16= @V16,V17= @V17,V18= @V18" +
                                         ",V19= @V19,v20= @V20" +
                                            " WHERE xID = @xID";

                using SqlCommand xCmd = new SqlCommand(xQuery, DBConn);
                // Adding the value to "" turns a null string into an empty string, so null fields
                // are stored as empty text rather than as NULL.
                xCmd.Parameters.AddWithValue("@xWFID9", "" + xT.xWFID9);
                xCmd.Parameters.AddWithValue("@xItemID", "" + xT.xItemID);
                xCmd.Parameters.AddWithValue("@xRDFrom", xT.xRDFrom.ToString());
                xCmd.Parameters.AddWithValue("@xRDTo", xT.xRDTo.ToString());
                xCmd.Parameters.AddWithValue("@xKMtrFrom", "" + xT.xKMtrFrom);
                xCmd.Parameters.AddWithValue("@xKMtrTo", "" + xT.xKMtrTo);
                xCmd.Parameters.AddWithValue("@xQuantity", xT.xQuantity.ToString());
                xCmd.Parameters.AddWithValue("@xCompositionName", "" + xT.xCompositionName);
                xCmd.Parameters.AddWithValue("@xSTId", "" + xT.xSTId);
                xCmd.Parameters.AddWithValue("@xL", xT.xL.ToString());
                xCmd.Parameters.AddWithValue("@xW", xT.xW.ToString());
                xCmd.Parameters.AddWithValue("@xD", xT.xD.ToString());
                xCmd.Parameters.AddWithValue("@xNo", xT.xNo.ToString());
                xCmd.Parameters.AddWithValue("@xRemark", "" + xT.xRemark);
                xCmd.Parameters.AddWithValue("@V1", "" + xT.V1);
                xCmd.Parameters.AddWithValue("@V2", "" + xT.V2);
                xCmd.Parameters.AddWithValue("@V3", "" + xT.V3);
                xCmd.Parameters.AddWithValue("@V4", "" + xT.V4);
                xCmd.Parameters.AddWithValue("@V5", "" + xT.V5);
                xCmd.Parameters.AddWithValue("@V6", "" + xT.V6);
                xCmd.Parameters.AddWithValue("@V7", "" + xT.V7);
                xCmd.Parameters.AddWithValue("@V8", "" + xT.V8);
                xCmd.Parameters.AddWithValue("@V9", "" + xT.V9);
                xCmd.Parameters.AddWithValue("@V10", "" + xT.V10);
                xCmd.Parameters.AddWithValue("@V11", "" + xT.V11);
                xCmd.Parameters.AddWithValue("@V12", "" + xT.V12);
                xCmd.Parameters.AddWithValue("@V13", "" + xT.V13);
                xCmd.Parameters.AddWithValue("@V14", "" + xT.V14);
                xCmd.Parameters.AddWithValue("@V15", "" + xT.V15);
                xCmd.Parameters.AddWithValue("@V16", "" + xT.V16);
                xCmd.Parameters.AddWithValue("@V17", "" + xT.V17);
                xCmd.Parameters.AddWithValue("@V18", "" + xT.V18);
                xCmd.Parameters.AddWithValue("@V19", "" + xT.V19);
                xCmd.Parameters.AddWithValue("@V20", "" + xT.V20);
                xCmd.Parameters.AddWithValue("@xID", xT.xID);
                // The count of affected rows is ignored, so an xID that matches no row still
                // returns true.
                xCmd.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }

        }
        private static bool xGetPhDtlValue(SqlConnection DBConn, string xText, string xPhID, PhaseDetail xT, out string xValue)
        {
            // The out value starts as the raw cell text, which is what the Text types return
            // unchanged.
            xValue = xText;
            try
            {
                // Header Text is accepted with no check on the read path. xGetPhDtlsValues does
                // not handle it, though, so it is never written back into a cell.
                if ((xT.xType == "Text") || (xT.xType == "Header Text"))
                {
                    return true;
                }

                if (xT.xType == "Number")
                {
                    double xNum = 0;
                    // Parsing uses the current culture, and the result is written back in .NET's
                    // shortest form. For example, "007.50" becomes "7.5". Empty or non-numeric
                    // text fails.
                    if (!double.TryParse(xText, out xNum))
                    {
                        return false;
                    }
                    xValue = xNum.ToString();
                    return true;
                }
                else if (xT.xType == "Date")
                {
                    DateTime xD = new DateTime();
                    // The text must match dd-MMM-yyyy exactly, with English month abbreviations.
                    // The value is stored as the sortable eight-digit yyyyMMdd string.
                    if (!DateTime.TryParseExact(xText, "dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out xD))
                    {
                        return false;
                    }
                    xValue = xD.ToString("yyyyMMdd");
                    return true;
                }
                else if (xT.xType == "Time")
                {
                    // Never fails. Any part that doesn't parse counts as 0, and hours and minutes
                    // are padded to two digits but not range-checked. "7:5" gives "07:05", "9"
                    // gives "09:00", "" or "abc" gives "00:00", and "25:70" stays "25:70".
                    // Anything after a second colon is ignored.
                    List<string> xList = xText.Split(':').ToList();
                    string xHr = "00";
                    string xMin = "00";
                    int xInt = 0;
                    if (xList.Count > 0)
                    {
                        int.TryParse(xList[0], out xInt);
                        xHr = xInt.ToString("00");
                        if (xList.Count > 1)
                        {
                            int.TryParse(xList[1], out xInt);
                            xMin = xInt.ToString("00");

                        }
                    }
                    xValue = xHr + ":" + xMin;
                }
                else if (xT.xType == "RPro SS")
                {
                    Processor mRP = new Processor();
                    // Looks the processor up by the name shown in the cell and stores its ID
                    // instead. An unknown name fails.
                    if (!Processors.xGetByName(xText, out mRP))
                    {
                        return false;
                    }
                    xValue = mRP.xID;
                    return true;
                }
                else if (xT.xType == "Auto Gen No.")
                {
                    // The cell's text is ignored. The number comes from the stored procedure in
                    // GetAutoGenNo1, with the phase ID and the detail's column name.
                    return GetAutoGenNo1(DBConn, xPhID, xT, out xValue);
                }
                else
                {
                    // Any xType not handled above counts as invalid.
                    return false;
                }

                // Only the Time branch reaches this line; every other branch returns earlier.
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Reverses xGetRowPhDtls: each detail's stored V value is turned into display text and
        /// written to column xFixColNo + i. Unlike xGetRowPhDtls, this method does not sort the
        /// list, so the caller's order sets which column each detail fills.
        /// </summary>
        public static void xPopPhDtlsValues(Row xRow, CQBClasses.Task xT, List<PhaseDetail> xLstPhDtl, int xFixColNo)
        {
            try
            {

                for (int i = 0; i < xLstPhDtl.Count; i++)
                {
                    string xValue = "-";
                    // A detail named outside V1 to V20 passes "-" on to the converter instead of a
                    // stored value.
                    string xDBValue = "-";
                    if (xLstPhDtl[i].xColName == "V1")
                    {
                        xDBValue = xT.V1;
                    }
                    else if (xLstPhDtl[i].xColName == "V2")
                    {
                        xDBValue = xT.V2;
                    }
                    else if (xLstPhDtl[i].xColName == "V3")
                    {
                        xDBValue = xT.V3;
                    }
                    else if (xLstPhDtl[i].xColName == "V4")
                    {
                        xDBValue = xT.V4;
                    }
                    else if (xLstPhDtl[i].xColName == "V5")
                    {
                        xDBValue = xT.V5;
                    }
                    else if (xLstPhDtl[i].xColName == "V6")
                    {
                        xDBValue = xT.V6;
                    }
                    else if (xLstPhDtl[i].xColName == "V7")
                    {
                        xDBValue = xT.V7;
                    }
                    else if (xLstPhDtl[i].xColName == "V8")
                    {
                        xDBValue = xT.V8;
                    }
                    else if (xLstPhDtl[i].xColName == "V9")
                    {
                        xDBValue = xT.V9;
                    }
                    else if (xLstPhDtl[i].xColName == "V10")
                    {
                        xDBValue = xT.V10;
                    }
                    else if (xLstPhDtl[i].xColName == "V11")
                    {
                        xDBValue = xT.V11;
                    }
                    else if (xLstPhDtl[i].xColName == "V12")
                    {
                        xDBValue = xT.V12;
                    }
                    else if (xLstPhDtl[i].xColName == "V13")
                    {
                        xDBValue = xT.V13;
                    }
                    else if (xLstPhDtl[i].xColName == "V14")
                    {
                        xDBValue = xT.V14;
                    }
                    else if (xLstPhDtl[i].xColName == "V15")
                    {
                        xDBValue = xT.V15;
                    }
                    else if (xLstPhDtl[i].xColName == "V16")
                    {
                        xDBValue = xT.V16;
                    }
                    else if (xLstPhDtl[i].xColName == "V17")
                    {
                        xDBValue = xT.V17;
                    }
                    else if (xLstPhDtl[i].xColName == "V18")
                    {
                        xDBValue = xT.V18;
                    }
                    else if (xLstPhDtl[i].xColName == "V19")
                    {
                        xDBValue = xT.V19;
                    }
                    else if (xLstPhDtl[i].xColName == "V20")
                    {
                        xDBValue = xT.V20;
                    }



                    // A failed conversion leaves the cell as it was, rather than clearing it.
                    if (xGetPhDtlsValues(xLstPhDtl[i], xDBValue, out xValue))
                    {
                        xRow[xFixColNo + i].Value = xValue;
                    }

                }
            }
            catch
            {

            }

        }

        private static bool xGetPhDtlsValues(CQBClasses.PhaseDetail xPhDtl, string xValue, out string xRetValue)
        {
            xRetValue = "-";
            try
            {
                // Text, Number and Time are stored in display form, so they pass through. Number
                // shows the normalised value, for example "7.5".
                if (xPhDtl.xType == "Text" || xPhDtl.xType == "Number" || xPhDtl.xType == "Time")
                {
                    xRetValue = xValue;
                    return true;
                }
                else if (xPhDtl.xType == "RPro SS")
                {
                    Processor mP = new Processor();
                    // Turns a stored processor ID back into its name. If the ID no longer
                    // resolves, the cell is not written.
                    if (!Processors.xGetByID(xValue, out mP))
                    {
                        return false;
                    }
                    xRetValue = mP.xName;
                    return true;
                }
                else if (xPhDtl.xType == "Date")
                {
                    // Stored dates are in the yyyyMMdd form that xGetPhDtlValue produces.
                    xRetValue = CalenderDays.DBToDashDate(xValue);
                    return true;
                }
                else if (xPhDtl.xType == "Auto Gen No.")
                {
                    // The display text is the prefix plus the number, for example prefix "A-" and
                    // value "42" give "A-42". xxFlag is only set by ReviseAutoGenPrefix, so that
                    // method must run first, or the prefix may be missing.
                    xRetValue = xPhDtl.xxFlag + xValue;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the next number for an auto-number column with a query: the highest value so far
        /// in the phase, plus one.
        /// </summary>
        public static bool GetAutoGenNo(SqlConnection DBConn, string xPhID, PhaseDetail PD, out string xValue)
        {
            xValue = "0";
            try
            {
                AutoGenNo xA = AutoGenNos.xGetByID(PD.xValue);

                // A column name can't be a parameter, so it is bracket-quoted, with every ]
                // doubled, so the name stays one identifier. Any value that can't be cast to int
                // makes the query throw, and the method returns false.
                string xQuery = "SELECT MAX(CAST([" + PD.xColName.Replace("]", "]]") + "] AS int)) FROM [dbo].[PTM_PrjTask1] WHERE xPhaseID = @PhaseID";

                using SqlCommand xCmd = new SqlCommand(xQuery, DBConn);
                xCmd.Parameters.AddWithValue("@PhaseID", xPhID ?? "");
                object xResult = xCmd.ExecuteScalar();
                // No rows or all-NULL values give DBNull, which counts as 0 here, the same as a
                // real maximum of 0.
                int xNumber = (xResult == null || xResult == DBNull.Value) ? 0 : Convert.ToInt32(xResult);
                // With no number yet, the auto-number's starting value is used, and a start of 0
                // becomes 1. For example, start 100 gives "100", and a maximum of 41 gives "42"
                // whatever the start.
                if (xNumber == 0)
                {
                    xValue = xA.xStartingNumber.ToString();
                    if (xValue == "0")
                    {
                        xValue = "1";
                    }
                }
                else
                {
                    xValue = (xNumber + 1).ToString();
                }


                return true;
            }
            catch
            {
                return false;

            }
        }

        /// <summary>
        /// Same purpose as GetAutoGenNo, but the stored procedure computes the number from the
        /// phase, the column and the starting value.
        /// </summary>
        public static bool GetAutoGenNo1(SqlConnection DBConn, string xPhID, PhaseDetail PD, out string xValue)
        {
            xValue = "0";
            try
            {
                AutoGenNo xA = AutoGenNos.xGetByID(PD.xValue);
                // The starting number is read before the call, so any failure in the lookup ends
                // up in the catch and returns false.
                int xStartNo = xA.xStartingNumber;

                using SqlCommand xCmd = new SqlCommand
                {
                    Connection = DBConn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[sp_GetAutoGenNo]"
                };
                xCmd.Parameters.Add(new SqlParameter("@PHID", xPhID));
                xCmd.Parameters.Add(new SqlParameter("@ColumnName", PD.xColName));
                xCmd.Parameters.Add(new SqlParameter("@StartNo", xStartNo));
                // The procedure returns its result through this int output parameter, which is
                // read only after ExecuteNonQuery finishes.
                SqlParameter xSP = new SqlParameter("@RetVal", SqlDbType.Int)
                {
                    Direction = ParameterDirection.Output
                };
                xCmd.Parameters.Add(xSP);
                xCmd.ExecuteNonQuery();
                // A NULL output arrives as DBNull, whose ToString is "", so it fails here along
                // with the "-" marker.
                if (xSP.Value == null || xSP.Value.ToString() == "" || xSP.Value.ToString() == "-")
                {
                    return false;
                }

                xValue = xSP.Value.ToString();

                return true;
            }
            catch
            {
                return false;

            }
        }
        /// <summary>
        /// Asks the database for its current date and time through a scalar function, so timestamps
        /// come from the server and not from the local clock.
        /// </summary>
        public static bool GetDateTime(SqlConnection DBCQConn, out string xDateTime)
        {
            xDateTime = "";
            try
            {
                using (SqlCommand cmd = new SqlCommand("SELECT [CPC].[GetCurrentDateTime] () AS CurDateTime"))
                {
                    cmd.Connection = DBCQConn;
                    cmd.CommandType = CommandType.Text;

                    using (var dr = cmd.ExecuteReader())
                    {
                        // The return inside the loop means only the first row is used. An empty
                        // result falls through and returns false.
                        while (dr.Read())
                        {
                            xDateTime = dr["CurDateTime"].ToString();
                            return true;
                        }

                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // Unlike the other methods here, this one shows the error to the user before
                // returning false.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Copies each auto-number detail's prefix into its xxFlag, changing the list items in
        /// place so that xGetPhDtlsValues can add the prefix.
        /// </summary>
        public static bool ReviseAutoGenPrefix(List<CQBClasses.PhaseDetail> xLst)
        {
            try
            {
                for (int i = 0; i < xLst.Count; i++)
                {
                    if (xLst[i].xType == "Auto Gen No.")
                    {
                        AutoGenNo mA = new AutoGenNo();
                        // If the lookup by the detail's xValue fails, that detail's xxFlag stays
                        // as it was, and the loop goes on.
                        if (AutoGenNos.xGetByID(xLst[i].xValue, out mA))
                        {
                            xLst[i].xxFlag = mA.xPrefix;
                        }
                    }
                }


                // True means no exception happened, not that every prefix was found.
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
