using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using DaldaDex;
using CQBClasses;
using DevExpress.Spreadsheet;
using System.Drawing;

namespace DaldaDex
{
    public partial class Resources
    {
        public static void IPopWB(IWorkbook xWB, string xFlagLinOrNonLin)
        {
            try
            {
                xWB.BeginUpdate();
                string WSname = "Sheet1";
                List<Resource> xLst = xGetList3().FindAll(p => p.xIsItem == true);

                if (xFlagLinOrNonLin == "1")
                {
                    xLst.RemoveAll(p => p.xID.Substring(0, 1) != "1");
                    WSname = "Linear";
                }
                else if (xFlagLinOrNonLin == "2")
                {
                    xLst.RemoveAll(p => p.xID.Substring(0, 1) != "2");
                    WSname = "Non_Linear";
                }
                else if (xFlagLinOrNonLin == "9")
                {
                    xLst.RemoveAll(p => p.xID.Substring(0, 1) != "9");
                    WSname = "IDC";
                }
                else if (xFlagLinOrNonLin == "0")
                {
                    xLst.RemoveAll(p => p.xID.Substring(0, 1) == "9");
                    WSname = "Linear_Non_Linear";
                }
                
                DevExp.CheckWSExists(xWB, WSname);
                if (xWB.Worksheets[WSname] == null) { return; }
                Worksheet xWS = xWB.Worksheets[WSname];
                xWS.Clear(xWS.GetUsedRange());


                int RwCnt = 0;  //XL row count
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                xWS.FreezePanes(0, 2);
                //---------------------
                DevExpress.Spreadsheet.Column xColID = xWS.Columns[0];
                DevExpress.Spreadsheet.Column xCol1 = xWS.Columns[1];
                DevExpress.Spreadsheet.Column xCol2 = xWS.Columns[2];
                DevExpress.Spreadsheet.Column xCol3 = xWS.Columns[3];
                DevExpress.Spreadsheet.Column xCol4 = xWS.Columns[4];
                DevExpress.Spreadsheet.Column xCol5 = xWS.Columns[5];
                DevExpress.Spreadsheet.Column xCol6 = xWS.Columns[6];
                DevExpress.Spreadsheet.Column xCol7 = xWS.Columns[7];
                DevExpress.Spreadsheet.Column xCol8 = xWS.Columns[8];
                DevExpress.Spreadsheet.Column xCol9 = xWS.Columns[9];
                DevExpress.Spreadsheet.Column xCol10 = xWS.Columns[10];
                DevExpress.Spreadsheet.Column xCol11 = xWS.Columns[11];
                xCol1.Width = 200;
                xCol2.Width = 1000;
                xCol5.Width = 200;
                xCol6.Width = 300;
                xCol7.Width = 300;
                xCol8.Width = 300;
                xCol9.Width = 300;
                xCol10.Width = 300;
                xCol11.Width = 300;
                xColID.Visible = false;
                xCol3.Visible = false;
                xCol4.Visible = false;
                //---------------------
                xColID[RwCnt].Value = "ItemID";
                xCol1[RwCnt].Value = "Code";
                xCol2[RwCnt].Value = "Name";
                xCol3[RwCnt].Value = "Desc";
                xCol4[RwCnt].Value = "UnitID";
                xCol5[RwCnt].Value = "Unit";
                xCol6[RwCnt].Value = "BOQ Qty";
                xCol7[RwCnt].Value = "BOQ Rate";
                xCol8[RwCnt].Value = "BOQ Amt";
                xCol9[RwCnt].Value = "Des Qty";
                xCol10[RwCnt].Value = "DC Rate";
                xCol11[RwCnt].Value = "DC Amt";
                //------------------               
                for (int i2 = 0; i2 < xLst.Count; i2++)
                {
                    List<Resource> xLst2 = xGetList6(xLst[i2].xID);
                    if (xLst2.Count == 0) { continue; }
                    for (int i3 = 0; i3 < xLst2.Count; i3++)
                    {
                        RwCnt++;
                        xColID[RwCnt].Value = xLst2[i3].xID;
                        xCol1[RwCnt].Value = xLst2[i3].xCode;
                        xCol2[RwCnt].Value = xLst[i2].xName + " : " + xLst2[i3].xName;
                        xCol3[RwCnt].Value = "";
                        xCol4[RwCnt].Value = "";
                        xCol5[RwCnt].Value = "";
                        xCol6[RwCnt].Value = "";
                        xCol9[RwCnt].Value = "";
                        xCol7[RwCnt].Value = "";
                        xCol8[RwCnt].Value = "";
                        xCol11[RwCnt].Value = "";
                        xWS.Rows[RwCnt].Font.Color = System.Drawing.Color.Blue;


                        List<Resource> xLst3 = xGetList9(xLst2[i3].xID);
                        for (int i4 = 0; i4 < xLst3.Count; i4++)
                        {
                            RwCnt++;
                            double Amt = 0;
                            xColID[RwCnt].Value = xLst3[i4].xID;
                            xCol1[RwCnt].Value = xLst3[i4].xCode;
                            xCol2[RwCnt].Value = xLst3[i4].xName;
                            xCol3[RwCnt].Value = xLst3[i4].xDescription;
                            xCol4[RwCnt].Value = xLst3[i4].xUnitID;
                            string UnitName = Units.xGetNameFromID(xLst3[i4].xUnitID);
                            if (UnitName == "-9999")
                            { xCol5[RwCnt].Value = ""; }
                            else
                            { xCol5[RwCnt].Value = UnitName; }
                            xCol6[RwCnt].Value = Math.Round(xLst3[i4].xQuantityT,2);
                            xCol7[RwCnt].Value = Math.Round(xLst3[i4].xRate, 2);
                            Amt = xLst3[i4].xAmount;
                            xCol8[RwCnt].Value = Math.Round(Amt);
                            double qtyE = Math.Round(xLst3[i4].xQuantityE, 2);
                            xCol9[RwCnt].Value = Math.Round(qtyE,2);

                            double dfltRate = ItemRates.xGetDefaultRate(xLst3[i4].xID);
                            xCol10[RwCnt].Value = Math.Round(dfltRate,2);
                            double AmtE = qtyE * dfltRate;
                            xCol11[RwCnt].Value = Math.Round(AmtE);
                        }
                    }
                }




            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
            finally
            { xWB.EndUpdate(); }
        }
        public static void IPopWB129(IWorkbook xWB, string xFlagLinOrNonLin)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets[0];
                xWS.Clear(xWS.GetUsedRange());
                int RwCnt = 0;  //XL row count
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                xWS.FreezePanes(0, 2);
                //---------------------
                DevExpress.Spreadsheet.Column xColID = xWS.Columns[0];
                DevExpress.Spreadsheet.Column xCol1 = xWS.Columns[1];
                DevExpress.Spreadsheet.Column xCol2 = xWS.Columns[2];
                DevExpress.Spreadsheet.Column xCol3 = xWS.Columns[3];
                DevExpress.Spreadsheet.Column xCol4 = xWS.Columns[4];
                DevExpress.Spreadsheet.Column xCol5 = xWS.Columns[5];
                DevExpress.Spreadsheet.Column xCol6 = xWS.Columns[6];
                DevExpress.Spreadsheet.Column xCol7 = xWS.Columns[7];
                DevExpress.Spreadsheet.Column xCol8 = xWS.Columns[8];
                DevExpress.Spreadsheet.Column xCol9 = xWS.Columns[9];
                DevExpress.Spreadsheet.Column xCol10 = xWS.Columns[10];
                DevExpress.Spreadsheet.Column xCol11 = xWS.Columns[11];
                xCol1.Width = 200;
                xCol2.Width = 1000;
                xCol5.Width = 200;
                xCol6.Width = 300;
                xCol7.Width = 300;
                xCol8.Width = 300;
                xCol9.Width = 300;
                xCol10.Width = 300;
                xCol11.Width = 300;
                xColID.Visible = false;
                xCol3.Visible = false;
                xCol4.Visible = false;
                //---------------------
                xColID[RwCnt].Value = "ItemID";
                xCol1[RwCnt].Value = "Code";
                xCol2[RwCnt].Value = "Name";
                xCol3[RwCnt].Value = "Desc";
                xCol4[RwCnt].Value = "UnitID";
                xCol5[RwCnt].Value = "Unit";
                xCol6[RwCnt].Value = "BOQ Qty";
                xCol7[RwCnt].Value = "BOQ Rate";
                xCol8[RwCnt].Value = "BOQ Amt";
                xCol9[RwCnt].Value = "Des Qty";
                xCol10[RwCnt].Value = "DC Rate";
                xCol11[RwCnt].Value = "DC Amt";
                //------------------
                List<Resource> xLst = xGetList3().FindAll(p => p.xIsItem == true);
                
                if (xFlagLinOrNonLin == "1")
                { xLst.RemoveAll(p => p.xID.Substring(0, 1) != "1"); }
                else if (xFlagLinOrNonLin == "2")
                { xLst.RemoveAll(p => p.xID.Substring(0, 1) != "2"); }
                else if (xFlagLinOrNonLin == "9")
                { xLst.RemoveAll(p => p.xID.Substring(0, 1) != "9"); }
                else if (xFlagLinOrNonLin == "0")
                { xLst.RemoveAll(p => p.xID.Substring(0, 1) == "9"); }
                

                for (int i2 = 0; i2 < xLst.Count; i2++)
                {
                    List<Resource> xLst2 = xGetList6(xLst[i2].xID);
                    if (xLst2.Count == 0) { continue; }
                    for (int i3 = 0; i3 < xLst2.Count; i3++)
                    {
                        RwCnt++;
                        xColID[RwCnt].Value = xLst2[i3].xID;
                        xCol1[RwCnt].Value = xLst2[i3].xCode;
                        xCol2[RwCnt].Value = xLst[i2].xName + " : " + xLst2[i3].xName;
                        xCol3[RwCnt].Value = "";
                        xCol4[RwCnt].Value = "";
                        xCol5[RwCnt].Value = "";
                        xCol6[RwCnt].Value = "";
                        xCol9[RwCnt].Value = "";
                        xCol7[RwCnt].Value = "";
                        xCol8[RwCnt].Value = "";
                        xCol11[RwCnt].Value = "";
                        xWS.Rows[RwCnt].Font.Color = System.Drawing.Color.Blue;


                        List<Resource> xLst3 = xGetList9(xLst2[i3].xID);
                        for (int i4 = 0; i4 < xLst3.Count; i4++)
                        {
                            RwCnt++;
                            xColID[RwCnt].Value = xLst3[i4].xID;
                            xCol1[RwCnt].Value = xLst3[i4].xCode;
                            xCol2[RwCnt].Value = xLst3[i4].xName;
                            xCol3[RwCnt].Value = xLst3[i4].xDescription;
                            xCol4[RwCnt].Value = xLst3[i4].xUnitID;
                            string UnitName = Units.xGetNameFromID(xLst3[i4].xUnitID);
                            if (UnitName == "-9999")
                            { xCol5[RwCnt].Value = ""; }
                            else
                            { xCol5[RwCnt].Value = UnitName; }
                            xCol6[RwCnt].Value = Math.Round(xLst3[i4].xQuantityT, 2);
                            xCol7[RwCnt].Value = Math.Round(xLst3[i4].xRate, 2);
                            double Amt = xLst3[i4].xAmount;
                            xCol8[RwCnt].Value = Math.Round(Amt);
                            double qtyE = Math.Round(xLst3[i4].xQuantityE, 2);
                            xCol9[RwCnt].Value = Math.Round(qtyE, 2);

                            double dfltRate = ItemRates.xGetDefaultRate(xLst3[i4].xID);
                            xCol10[RwCnt].Value = Math.Round(dfltRate, 2);
                            double AmtE = qtyE * dfltRate;
                            xCol11[RwCnt].Value = Math.Round(AmtE);
                        }
                    }
                }




            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
            finally
            { xWB.EndUpdate(); }
        }
        public static void IPopWBDesQty(IWorkbook xWB, string xLinNonFlag)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.Clear(xWS.GetUsedRange());
                int RwCnt = 0;  //XL row count
                DevExp.CheckWBStyle(xWB, "BOLD");
                DevExpress.Spreadsheet.Row xRw1 = xWS.Rows[RwCnt];
                xRw1.Style = xWB.Styles["BOLD"];
                xWS.FreezeRows(0);
                //---------------------
                xRw1[0].Value = "xItemId";
                xRw1[1].Value = "Code";
                xRw1[2].Value = "Name";
                xRw1[3].Value = "Unit";
                xRw1[4].Value = "BOQ Qty";
                xRw1[5].Value = "Des Qty";
                
                //---------------------
                xWS.DefaultColumnWidth = 400;
                xWS.Columns[2].Width = 1200;
                xWS.Columns[5].Font.Color = System.Drawing.Color.Blue;

                //------------------
                List<Resource> xLst = xGetList3().FindAll(p => p.xIsItem == true && p.xID.Substring(0,1) == xLinNonFlag);

                for (int i2 = 0; i2 < xLst.Count; i2++)
                {
                    List<Resource> xLst2 = xGetList6(xLst[i2].xID);
                    if (xLst2.Count == 0) { continue; }
                    for (int i3 = 0; i3 < xLst2.Count; i3++)
                    {
                        List<Resource> xLst3 = xGetList9(xLst2[i3].xID);
                        for (int i4 = 0; i4 < xLst3.Count; i4++)
                        {
                            RwCnt++;
                            DevExpress.Spreadsheet.Row xRw = xWS.Rows[RwCnt];
                            xRw[0].Value = xLst3[i4].xID;
                            xRw[1].Value = xLst3[i4].xCode;
                            xRw[2].Value = xLst2[i3].xName + " : " + xLst3[i4].xName;
                            xRw[3].Value = Units.xGetNameFromID(xLst3[i4].xUnitID);                            
                            xRw[4].Value = xLst3[i4].xQuantityT;
                            double qtyE = Math.Round(xLst3[i4].xQuantityE, 2);
                            xRw[5].Value = Math.Round(qtyE, 2);
                        }
                    }
                }                
                xWS.Columns[0].Visible = false;

            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
            finally
            { xWB.EndUpdate(); }
        }
        public static void IPopDGVschH(DataGridView DGV)
        {
            try
            {
                DGV.Columns.Clear();
                DGV.Columns.Add("ItemID", "Item ID");
                DGV.Columns.Add("Code", "Code");
                DGV.Columns.Add("Name", "Name");
                DGV.Columns.Add("Desc", "Desc");
                DGV.Columns.Add("Unit ID", "Unit ID");
                DGV.Columns.Add("Unit", "Unit");
                DGV.Columns.Add("Percent", "Percent");
                DGV.Columns.Add("NetPercent", "Net Percent");
                DGV.Columns.Add("Amount", "Amount");
                DGV.Columns[0].Width = 55;
                DGV.Columns[1].Width = 70;
                DGV.Columns[2].Width = 400;
                DGV.Columns[3].Width = 160;
                DGV.Columns[4].Width = 55;
                DGV.Columns[5].Width = 45;
                DGV.Columns[6].Width = 90;
                DGV.Columns[7].Width = 70;
                DGV.Columns[8].Width = 90;
                DGV.Columns[0].Visible = false;
                DGV.Columns[4].Visible = false;
                DGV.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                DGV.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                DGV.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                List<Resource> xLst = xGetList3();
                xLst.RemoveAll(p => p.xID.Substring(0, 1) == "9");
                
                for (int i2=0;i2<xLst.Count;i2++){
                    List<Resource> xLst2 = xGetList6(xLst[i2].xID);
                    if (xLst2.Count == 0) { continue; }
                    int rwCnt = DGV.Rows.Add();
                    DGV.Rows[rwCnt].DefaultCellStyle.BackColor = System.Drawing.Color.DarkGray;
                    DGV.Rows[rwCnt].Cells[0].Value = xLst[i2].xID;
                    DGV.Rows[rwCnt].Cells[1].Value = xLst[i2].xCode;
                    DGV.Rows[rwCnt].Cells[2].Value = xLst[i2].xName;
                    DGV.Rows[rwCnt].Cells[3].Value = xLst[i2].xDescription;
                    DGV.Rows[rwCnt].Cells[4].Value = "";
                    DGV.Rows[rwCnt].Cells[5].Value = "";
                    DGV.Rows[rwCnt].Cells[6].Value = xLst[i2].xPercent;
                    double p1 = xLst[i2].xPercent/100;
                    DGV.Rows[rwCnt].Cells[7].Value = "-";
                    DGV.Rows[rwCnt].Cells[8].Value = GVar.PTM.Prj.Cost * p1;
                    

                    for (int i3 = 0; i3 < xLst2.Count; i3++)
                    {
                        int rwCnt2 = DGV.Rows.Add();
                        DGV.Rows[rwCnt2].Cells[0].Value = xLst2[i3].xID;
                        DGV.Rows[rwCnt2].Cells[1].Value = xLst2[i3].xCode;
                        DGV.Rows[rwCnt2].Cells[2].Value = xLst2[i3].xName;
                        DGV.Rows[rwCnt2].Cells[3].Value = xLst2[i3].xDescription;
                        DGV.Rows[rwCnt2].Cells[4].Value = xLst2[i3].xUnitID;
                        string UnitName = Units.xGetNameFromID(xLst2[i3].xUnitID);
                        if (UnitName == "-9999")
                        { DGV.Rows[rwCnt2].Cells[5].Value = ""; }
                        else
                        { DGV.Rows[rwCnt2].Cells[5].Value = UnitName; }                        
                        DGV.Rows[rwCnt2].Cells[6].Value = xLst2[i3].xPercent;
                        double p2 = xLst2[i3].xPercent;
                        double p3 = p1 * p2 / 100;
                        DGV.Rows[rwCnt2].Cells[7].Value = p3;
                        DGV.Rows[rwCnt2].Cells[8].Value = GVar.PTM.Prj.Cost * p3;                        
                    }
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }
        
        public static void IUpOrDown12(SqlConnection DBCQConn, System.Windows.Forms.TreeView TV, bool MoveUp, string xFlagLinOrNonLin)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 3) { return; }
                string xID12 = TV.SelectedNode.Name;
                List<Resource> xLst = new List<Resource>();
                if (xID12.Length != 12) { return; }
                xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID12.Substring(0, 9));
                if (xLst.Count < 2) { return; }
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                for (int i=0;i<xLst.Count;i++) { xLst[i].xSeqNo = i; }
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                if (MoveUp==false) { xLst.Reverse(); }
                if (xLst[0].xID == xID12) { return; }
                for (int i=1;i<xLst.Count;i++)
                {
                    if (xLst[i].xID == xID12)
                    {
                        int sn = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i-1].xSeqNo;
                        xLst[i-1].xSeqNo = sn;
                    }
                }


                
                mLst.RemoveAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID12.Substring(0, 9));
                mLst.AddRange(xLst);
                IUpLoad12ByID9(DBCQConn, xID12.Substring(0, 9));
                IPopTV(TV, xFlagLinOrNonLin,true);
                TV.SelectedNode = TV.Nodes[xID12.Substring(0, 3)].Nodes[xID12.Substring(0, 6)].Nodes[xID12.Substring(0, 9)].Nodes[xID12.ToString()];
            }
            catch { }
            
        }
    }
}
