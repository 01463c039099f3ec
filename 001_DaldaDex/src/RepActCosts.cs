/*
 * Builds an earned-value cost grid for a work breakdown and fills each item row with planned
 * (BCWS), achieved (BCWP) and actual (ACWP) costs, each split into material, equipment, service
 * and other. xPopDGV lays out the columns and rows first. xCalcItemData is then called per row and
 * runs LoadCost, which fills BCWS and BCWP from the cost database via LoadCQCost and ACWP from SAP
 * cost tables via LoadSAPCost. LoadCQCost groups tasks by composition, xCalcAmount turns each
 * group into resource quantities, and xCalcAmount1 prices them by resource-ID prefix. Errors are
 * swallowed or shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DaldaDex
{
    public class RepActCosts
    {
        
        
        /// <summary>
        /// Rebuilds the grid from scratch: clearing the columns also discards all earlier rows and
        /// values. Only the first character of each top-level ID is compared with xFlag, so a flag
        /// longer than one character matches nothing. An exception, such as from an empty ID, stops
        /// filling and leaves a partly built grid.
        /// </summary>
        public static void xPopDGV(DataGridView DGV, string xFlag)
        {
            try
            {
                DGV.Columns.Clear();
                DGV.Columns.Add("xItemID", "ItemID");
                DGV.Columns.Add("xItemName", "Item");
                DGV.Columns.Add("xUnitID", "Unit");
                DGV.Columns.Add("xQty", "Quantity");
                // Freezing these columns keeps name, unit and quantity in view while scrolling
                // across the twelve cost columns; a DataGridView also freezes every column left of
                // a frozen one, including the hidden ID column.
                DGV.Columns["xItemName"].Frozen = true;
                DGV.Columns["xUnitID"].Frozen = true;
                DGV.Columns["xQty"].Frozen = true;

                DGV.Columns.Add("MatBCWS", "Mat-BCWS");
                DGV.Columns.Add("MatBCWP", "Mat-BCWP");
                DGV.Columns.Add("MatACWP", "Mat-ACWP");
                // Each ACWP column is tinted so the SAP-sourced actual values stand apart from the
                // planned and achieved ones.
                DGV.Columns["MatACWP"].DefaultCellStyle.BackColor = Color.LightBlue;

                DGV.Columns.Add("EQBCWS", "EQ-BCWS");
                DGV.Columns.Add("EQBCWP", "EQ-BCWP");
                DGV.Columns.Add("EQACWP", "EQ-ACWP");
                DGV.Columns["EQACWP"].DefaultCellStyle.BackColor = Color.LightBlue;

                DGV.Columns.Add("SerBCWS", "Ser-BCWS");
                DGV.Columns.Add("SerBCWP", "Ser-BCWP");
                DGV.Columns.Add("SerACWP", "Ser-ACWP");
                DGV.Columns["SerACWP"].DefaultCellStyle.BackColor = Color.LightBlue;

                DGV.Columns.Add("OtherBCWS", "Other-BCWS");
                DGV.Columns.Add("OtherBCWP", "Other-BCWP");
                DGV.Columns.Add("OtherACWP", "Other-ACWP");
                DGV.Columns["OtherACWP"].DefaultCellStyle.BackColor = Color.LightBlue;

                DGV.Columns["xItemID"].Visible = false;
                DGV.Columns["xItemName"].Width = 200;



                // Walks three levels: entries of xGetList3 matching the flag, their children from
                // xGetList6, and each child's resources from xGetList9. Top-level entries get no
                // row of their own; each child gets a gray header row named "parent : child" with
                // "-" for unit and quantity, followed by one plain row per resource.
                List<Resource> xLstWB3 = Resources.xGetList3().FindAll(p => p.xID.Substring(0,1) == xFlag);
                for (int i = 0; i < xLstWB3.Count; i++)
                {
                    List<Resource> xLstWB3L = Resources.xGetList6(xLstWB3[i].xID);
                    for (int k = 0; k < xLstWB3L.Count; k++)
                    {
                        int j = DGV.Rows.Add();
                        // The header row keeps the child's ID, so xCalcItemData can also cost a
                        // header row if that ID passes its length check.
                        DGV.Rows[j].Cells["xItemID"].Value = xLstWB3L[k].xID ;
                        DGV.Rows[j].Cells["xItemName"].Value = xLstWB3[i].xName + " : " + xLstWB3L[k].xName;
                        DGV.Rows[j].Cells["xUnitID"].Value = "-";
                        DGV.Rows[j].Cells["xQty"].Value = "-";
                        DGV.Rows[j].DefaultCellStyle.BackColor = Color.LightGray;

                        List<Resource> xResL =  Resources.xGetList9(xLstWB3L[k].xID);
                        for (int l = 0; l < xResL.Count; l++)
                        {
                            int m = DGV.Rows.Add();
                            DGV.Rows[m].Cells["xItemID"].Value = xResL[l].xID;
                            DGV.Rows[m].Cells["xItemName"].Value = xResL[l].xName;
                            // The unit is shown by name, looked up from the unit ID, and the
                            // quantity comes from xQuantityE.
                            DGV.Rows[m].Cells["xUnitID"].Value = Units.xGetNameFromID(xResL[l].xUnitID);
                            DGV.Rows[m].Cells["xQty"].Value = xResL[l].xQuantityE;
                        }

                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns without touching the row for a null row, a missing or empty ID, or an ID shorter
        /// than 9 characters. Otherwise LoadCost is run with the fixed project code "3180".
        /// Exceptions after the guards are already caught inside LoadCost.
        /// </summary>
        public static void xCalcItemData(SqlConnection dbCQConn, SqlConnection dbSAPConn, string PlanPhaseId, string AchPhaseId, DataGridViewRow xRow)
        {
            try
            {
                if (xRow == null)
                    return;
                if (xRow.Cells["xItemID"].Value == null || xRow.Cells["xItemID"].Value.ToString() == "")
                    return;
                string xItemID = xRow.Cells["xItemID"].Value.ToString();                
                if (xItemID.Length < 9)
                    return;
                LoadCost(dbCQConn, dbSAPConn, PlanPhaseId, AchPhaseId, xRow, xItemID,"3180");                
            }
            catch
            {
                return;
            }
        }


        /// <summary>
        /// Fills BCWS from the plan phase and BCWP from the achievement phase before querying SAP,
        /// so these columns are filled even when SAP has no match. It then collects the SAP object
        /// numbers from mcp.PRPS whose POSID contains the item's resource name, restricted to WERKS
        /// '3180'.
        /// </summary>
        private static void LoadCost(SqlConnection dbCQConn, SqlConnection dbSAPConn, string PlanPhaseId, string AchPhaseId, DataGridViewRow xRow, string xItemID, string xPrjID)
        {
            try
            {
                LoadCQCost(dbCQConn, xRow, PlanPhaseId, xItemID, "BCWS");
                LoadCQCost(dbCQConn, xRow, AchPhaseId, xItemID, "BCWP");
                string xName = "R/3180:" + Resources.xGetNameFromID(xItemID);
                List<string> xLstOBJNR = new List<string>();
                string cmdText = " SELECT  OBJNR FROM mcp.PRPS WHERE WERKS = '3180' AND POSID LIKE '%' + @POSID + '%'";
                SqlCommand com1 = new SqlCommand(cmdText, dbSAPConn);
                com1.CommandType = CommandType.Text;
                // The name is wrapped in % on the server side, so it matches as a substring; a
                // null name becomes "", and the pattern then matches every POSID in that plant.
                com1.Parameters.AddWithValue("@POSID", Resources.xGetNameFromID(xItemID) ?? "");
                using (SqlDataReader reader = com1.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        xLstOBJNR.Add(reader["OBJNR"].ToString());
                    }
                }
                // With no object numbers, a message is shown and the ACWP cells keep their earlier
                // values.
                if (xLstOBJNR.Count == 0)
                {
                    MessageBox.Show("No Data For This Item.");
                    return;
                }
                LoadSAPCost(xRow, xLstOBJNR,xPrjID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Opens its own connection from GVar.ConnString.SAP instead of using the caller's. It runs
        /// four passes over the object numbers, each summing WTGBTR from mcp.COEP with the same
        /// business-area, WRTTP and KSTAR filters but a different set of blank-field conditions.
        /// </summary>
        private static void LoadSAPCost(DataGridViewRow xRow, List<string> xLstOBJNR, string xPrjID)
        {
            
            SqlConnection dbSAPConn = new SqlConnection(GVar.ConnString.SAP);
            try
            {
                // The first pass needs MATNR, EBELN and PAROB all blank. Each later pass drops one
                // of these three conditions, so its sum also contains the first pass's rows, and
                // xOtherACWP is subtracted from it.
                double xOtherACWP = 0;
                double xMatACWP1 = 0;
                double xMatACWP2 = 0;
                double xEquipACWP = 0;

                dbSAPConn.Open();

                for (int i = 0; i < xLstOBJNR.Count; i++)
                {
                    string xCmdText_Other = " SELECT SUM (WTGBTR)  FROM mcp.COEP WHERE GSBER = @PrjID AND OBJNR = @OBJNR AND WRTTP = '04' AND KSTAR  > 6199999999 AND LTRIM(RTRIM(MATNR)) = '' AND LTRIM(RTRIM(EBELN)) = '' AND LTRIM(RTRIM(PAROB)) = '' ";
                    SqlCommand com_Other = new SqlCommand(xCmdText_Other, dbSAPConn);
                    com_Other.CommandType = CommandType.Text;
                    com_Other.Parameters.AddWithValue("@PrjID", xPrjID ?? "");
                    com_Other.Parameters.AddWithValue("@OBJNR", xLstOBJNR[i] ?? "");

                    using (SqlDataReader reader = com_Other.ExecuteReader())
                    {
                        double xV1;
                        reader.Read();
                        // SUM over no rows yields NULL, which reads as an empty string; TryParse
                        // then fails and sets xV1 to 0, so an object with no postings adds
                        // nothing.
                        double.TryParse(reader[0].ToString(), out xV1);
                        xOtherACWP = xOtherACWP + xV1;
                    }
                }

                // "#0.##" keeps at least one integer digit and at most two decimals: 1234.5 shows
                // "1234.5", 0 shows "0".
                xRow.Cells["OtherACWP"].Value = xOtherACWP.ToString("#0.##");

                for (int i = 0; i < xLstOBJNR.Count; i++)
                {
                    // Drops the PAROB condition, so after subtracting the other total only rows
                    // with a filled PAROB remain; these go to EQACWP. Example: pass sum 1500 and
                    // other total 1000 shows 500.
                    string xCmdText_EQ = " SELECT SUM (WTGBTR)  FROM mcp.COEP WHERE GSBER = @PrjID AND OBJNR = @OBJNR AND WRTTP = '04' AND KSTAR  > 6199999999 AND LTRIM(RTRIM(MATNR)) = '' AND LTRIM(RTRIM(EBELN)) = ''  ";
                    SqlCommand com_EQ = new SqlCommand(xCmdText_EQ, dbSAPConn);
                    com_EQ.CommandType = CommandType.Text;
                    com_EQ.Parameters.AddWithValue("@PrjID", xPrjID ?? "");
                    com_EQ.Parameters.AddWithValue("@OBJNR", xLstOBJNR[i] ?? "");

                    using (SqlDataReader reader = com_EQ.ExecuteReader())
                    {
                        reader.Read();
                        double xV1;
                        double.TryParse(reader[0].ToString(), out xV1);
                        xMatACWP2 = xMatACWP2 + xV1;
                    }
                }
                
                // Subtracting once from the totals equals subtracting per object, because both
                // sides are sums over the same objects.
                xMatACWP2 = xMatACWP2 - xOtherACWP;

                xRow.Cells["EQACWP"].Value = xMatACWP2.ToString("#0.##");

                for (int i = 0; i < xLstOBJNR.Count; i++)
                {
                    // Drops the EBELN condition, so what remains after subtraction is rows with a
                    // filled EBELN and blank PAROB, shown as SerACWP.
                    string xCmdText_Ser = " SELECT SUM (WTGBTR)  FROM mcp.COEP WHERE GSBER = @PrjID AND OBJNR = @OBJNR AND WRTTP = '04' AND KSTAR  > 6199999999 AND LTRIM(RTRIM(MATNR)) = '' AND LTRIM(RTRIM(PAROB)) = '' ";
                    SqlCommand com_Ser = new SqlCommand(xCmdText_Ser, dbSAPConn);
                    com_Ser.CommandType = CommandType.Text;
                    com_Ser.Parameters.AddWithValue("@PrjID", xPrjID ?? "");
                    com_Ser.Parameters.AddWithValue("@OBJNR", xLstOBJNR[i] ?? "");

                    using (SqlDataReader reader = com_Ser.ExecuteReader())
                    {
                        reader.Read();
                        double xV1;
                        double.TryParse(reader[0].ToString(), out xV1);
                        xMatACWP1 = xMatACWP1 + xV1;
                    }
                }

                xMatACWP1 = xMatACWP1 - xOtherACWP;

                xRow.Cells["SerACWP"].Value = xMatACWP1.ToString("#0.##");

                for (int i = 0; i < xLstOBJNR.Count; i++)
                {
                    // Drops the MATNR condition, so what remains after subtraction is rows with a
                    // filled MATNR, shown as MatACWP.
                    string xCmdText = " SELECT SUM (WTGBTR)  FROM mcp.COEP WHERE GSBER = @PrjID AND OBJNR = @OBJNR AND WRTTP = '04' AND KSTAR  > 6199999999  AND LTRIM(RTRIM(EBELN)) = '' AND LTRIM(RTRIM(PAROB)) = '' ";
                    SqlCommand com = new SqlCommand(xCmdText, dbSAPConn);
                    com.CommandType = CommandType.Text;
                    com.Parameters.AddWithValue("@PrjID", xPrjID ?? "");
                    com.Parameters.AddWithValue("@OBJNR", xLstOBJNR[i] ?? "");

                    using (SqlDataReader reader = com.ExecuteReader())
                    {
                        reader.Read();
                        double xV;
                        double.TryParse(reader[0].ToString() , out xV);
                        xEquipACWP = xEquipACWP + xV;
                    }
                }

                xEquipACWP = xEquipACWP - xOtherACWP;

                xRow.Cells["MatACWP"].Value = xEquipACWP.ToString("#0.##");



            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Close runs after the catch, so the connection is closed whether or not a query
            // fails.
            dbSAPConn.Close();
        }
        


        /// <summary>
        /// ColName picks which column set is written ("BCWS" or "BCWP"), appended to the Mat, EQ,
        /// Ser and Other prefixes. Tasks for the phase and item are grouped by composition name,
        /// and the four amounts xCalcAmount returns for each group are summed. The cells are
        /// written only after the loop, so on an exception none of the four changes.
        /// </summary>
        private static void LoadCQCost(SqlConnection DBConn, DataGridViewRow xRow, string xPhaseID, string xItemID, string ColName)
        {
            try
            {
                List<Task> xLstTask = RepGens.DownLoadSPSI(DBConn, xPhaseID, xItemID);
                List<string> xDistCompNames = xLstTask.Select(p => p.xCompositionName).Distinct().ToList();

                // xTotLabour takes xCalcAmount's material output and goes to the Mat column.
                double xTotLabour = 0;
                double xTotEqL = 0;
                double xTotSer = 0;
                double xTotOthers = 0;


                for (int i = 0; i < xDistCompNames.Count; i++)
                {
                    List<Task> xLstTaskC = xLstTask.FindAll(p => p.xCompositionName == xDistCompNames[i]);
                    List<ItemQuantity> xLstIQ = new List<ItemQuantity>();
                    double xOut1;
                    double xOut2;
                    double xOut3;
                    double xOut4;
                    for (int j = 0; j < xLstTaskC.Count; j++)
                    {
                        xLstIQ.Add(new ItemQuantity(xLstTaskC[j]));
                    }
                    xCalcAmount(xItemID, xDistCompNames[i], xLstIQ, out xOut1, out xOut2, out xOut3, out xOut4);
                    xTotLabour = xTotLabour + xOut1;
                    xTotEqL = xTotEqL + xOut2;
                    xTotSer = xTotSer + xOut3;
                    xTotOthers = xTotOthers + xOut4;
                }

                xRow.Cells["Mat"+ ColName].Value = xTotLabour.ToString("#0.##");
                xRow.Cells["EQ" + ColName].Value = xTotEqL.ToString("#0.##");
                xRow.Cells["Ser" + ColName].Value = xTotSer.ToString("#0.##");
                xRow.Cells["Other" + ColName].Value = xTotOthers.ToString("#0.##");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        

        /// <summary>
        /// For every composition of the item and composition name, and every task quantity, the
        /// base quantity is task quantity times composition quantity, xMFCoeff and xMFWastage.
        /// RepGens.xRecursive_CalcResQty then expands the list and xCalcAmount1 prices it. The
        /// outputs are zeroed first, so an exception before pricing returns all four as 0.
        /// </summary>
        public static void xCalcAmount(string xItemId, string CompName, List<ItemQuantity> xLstIQ, out double xMat, out double xEQ, out double xSer, out double xOthers)
        {
            xMat = 0;
            xEQ = 0;
            xSer = 0;
            xOthers = 0;

            try
            {
                List<ResQty> xLstRQ = new List<ResQty>();
                List<ResComposition> xLstResComps = ResCompositions.xGetCompForItem(xItemId, CompName);
                for (int j = 0; j < xLstResComps.Count; j++)
                {
                    
                    for (int i = 0; i < xLstIQ.Count; i++)
                    {
                        double xQty_dB = 0;
                        double xQty_dB2 = xLstIQ[i].xQuantity * xLstResComps[j].xQuantity * xLstResComps[j].xMFCoeff * xLstResComps[j].xMFWastage;
                        // Resources whose ID starts with "105" are scaled by a distance divided by
                        // 1000 (km); all others keep the base quantity. If GetDist returns false,
                        // xQty_dB stays 0 and the resource is added with zero quantity.
                        if (xLstResComps[j].xCResID.Substring(0, 3) != "105")
                        {
                            xQty_dB = xQty_dB2;
                        }
                        else
                        {
                            double xOut1B;
                            double xOut2B;
                            // xxRD is half the span from xxRD1 to xxRD2, and xxRDMid is the span's
                            // midpoint. The sign is dropped only after the midpoint is found, so
                            // either order of ends works. Example: xxRD1 2000 and xxRD2 1000 give
                            // half -500, midpoint 1500, half-length 500.
                            double xxRD = (xLstIQ[i].xxRD2 - xLstIQ[i].xxRD1) / 2;
                            double xxRDMid = xLstIQ[i].xxRD1 + xxRD;
                            xxRD = Math.Abs(xxRD);
                            if (Locations.GetDist(xLstIQ[i].xWFID9.Substring(0, 3), xLstResComps[j].xCResID, xxRDMid, out xOut1B, out xOut2B))
                            {
                                // The span is split into parts of xxRD + xOut1B and xxRD - xOut1B,
                                // and each part's share of the quantity is multiplied by xOut2B
                                // plus half that part's length, divided by 1000. Example:
                                // half-length 500, xOut1B 100, xOut2B 2000 and base 10 give parts
                                // 600 and 400, shares 6 and 4, so 6·2300/1000 + 4·2200/1000 =
                                // 22.6.
                                if (xOut1B < xxRD)
                                {
                                    double xTotalPartLength2 = xxRD + xOut1B;
                                    double xOthrPartLegth2 = xxRD - xOut1B;

                                    double xQty_B12 = xQty_dB2 * xTotalPartLength2 / (xTotalPartLength2 + xOthrPartLegth2);
                                    double xQty_B22 = xQty_dB2 * xOthrPartLegth2 / (xTotalPartLength2 + xOthrPartLegth2);
                                    xQty_dB = xQty_B12 * (xOut2B + xTotalPartLength2 / 2) / 1000 + xQty_B22 * (xOut2B + xOthrPartLegth2 / 2) / 1000; //KM
                                }
                                else
                                {
                                    // Otherwise the whole quantity is multiplied by (xOut1B +
                                    // xOut2B) / 1000.
                                    xQty_dB = xQty_dB2 * (xOut1B + xOut2B) / 1000;  //KM
                                }
                            }

                        }
                        xLstRQ.Add(new ResQty(xLstIQ[i].xWFID9, xItemId, "-", xLstResComps[j].xCResID, xQty_dB, xLstIQ[i].xV1, xLstResComps[j].xCCompName));
                    }
                }
                RepGens.xRecursive_CalcResQty(ref xLstRQ);
                xCalcAmount1(xLstRQ, out xMat, out xEQ, out xSer, out xOthers);
            }
            catch
            {

            }
        }


        /// <summary>
        /// Groups entries by the first three characters of the resource ID: "104" is equipment,
        /// "106" is service, "101" is material, and everything left is others. Quantities are
        /// summed per distinct resource and multiplied by that resource's xRate; IDs that xGetByID
        /// does not find are skipped. The list passed in is modified and afterwards holds only the
        /// "others" entries.
        /// </summary>
        public static void xCalcAmount1(List<ResQty> xLstRQ, out double xMat, out double xEQ, out double xSer, out double xOthers)
        {
            xMat = 0;
            xEQ = 0;
            xSer = 0;
            xOthers = 0;
            try
            {
                List<ResQty> xLstResEQ = xLstRQ.FindAll(p => p.xResID.Substring(0, 3) == "104");
                // Each group is removed after it is taken out, which leaves only unmatched entries
                // for the last loop. An ID shorter than three characters makes Substring throw
                // here, and all four outputs stay 0.
                xLstRQ.RemoveAll(p => p.xResID.Substring(0, 3) == "104");

                List<ResQty> xLstResOut = xLstRQ.FindAll(p => p.xResID.Substring(0, 3) == "106");
                xLstRQ.RemoveAll(p => p.xResID.Substring(0, 3) == "106");

                List<ResQty> xLstResMat = xLstRQ.FindAll(p => p.xResID.Substring(0, 3) == "101");
                xLstRQ.RemoveAll(p => p.xResID.Substring(0, 3) == "101");

                List<string> xLst;
                double xOut;

                xLst = xLstResEQ.Select(p => p.xResID).Distinct().ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    Resource xR = Resources.xGetByID(xLst[i]);
                    if (xR != null)
                    {
                        // Example: two entries of a resource with quantities 3 and 2 and a rate of
                        // 10 add 50.
                        xOut = xLstResEQ.FindAll(p => p.xResID == xLst[i]).Select(p => p.xQuantity).Sum();
                        xEQ = xEQ + xOut * xR.xRate;
                    }
                }
                xLst = xLstResMat.Select(p => p.xResID).Distinct().ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    Resource xR = Resources.xGetByID(xLst[i]);
                    if (xR != null)
                    {
                        xOut = xLstResMat.FindAll(p => p.xResID == xLst[i]).Select(p => p.xQuantity).Sum();
                        xMat = xMat + xOut * xR.xRate;
                    }
                }
                xLst = xLstResOut.Select(p => p.xResID).Distinct().ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    Resource xR = Resources.xGetByID(xLst[i]);
                    if (xR != null)
                    {
                        xOut = xLstResOut.FindAll(p => p.xResID == xLst[i]).Select(p => p.xQuantity).Sum();
                        xSer = xSer + xOut * xR.xRate;
                    }
                }
                xLst = xLstRQ.Select(p => p.xResID).Distinct().ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    Resource xR = Resources.xGetByID(xLst[i]);
                    if (xR != null)
                    {
                        xOut = xLstRQ.FindAll(p => p.xResID == xLst[i]).Select(p => p.xQuantity).Sum();
                        xOthers = xOthers + xOut * xR.xRate;
                        
                    }
                }
            }
            catch
            {

            }
        }

    }
}
