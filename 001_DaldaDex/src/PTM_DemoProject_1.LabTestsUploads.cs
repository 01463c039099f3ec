/*
 * Builds, cleans and bulk-loads project data for the demo project. A fixed lab-test definition
 * tree and four sample user-form records are built in memory. The StQuant table is written back
 * without duplicate keys. Three upload methods each wipe a table and refill it from rows of string
 * cells inside one SQL transaction. Resource-transfer records get lead distance, MH and a matching
 * DPR task ID before upload, and KM values from structures and road DPR tasks are passed to
 * BaseCHS. Every method catches its own exceptions, so callers never see a failure.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Task = CQBClasses.Task;
namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        /// <summary>
        /// Returns the lab-test definitions as a fixed in-memory list; no database is read, so
        /// every call builds the same entries anew.
        /// </summary>
        public static List<LabTestDef> Read_ReadLabTestDef()
        {
            try
            {
                // IDs form a tree by prefix: a 3-digit root, a 6-digit test under it and 9-digit
                // fields whose first six digits name their test, e.g. "101112103" is a field of
                // "101112". For fields, the second and third arguments repeat the field's last
                // three digits as a sequence (103 gives 3,3).
                List<LabTestDef> xLst = new List<LabTestDef>()
                {
                    new LabTestDef("101",1,1,200,"101","General","-",0,false),

                    new LabTestDef("101112",1,1,200,"101","LLC_Final","-",0,false),
                    new LabTestDef("101112101",1,1,200,"101","Sample_No","-",0,false),
                    new LabTestDef("101112102",2,2,200,"101","Testing_Date","-",0,false),
                    new LabTestDef("101112103",3,3,200,"101","Location","-",0,false),
                    new LabTestDef("101112104",4,4,200,"101","Material_Source","-",0,false),
                    new LabTestDef("101112105",5,5,200,"101","Material_Type","-",0,false),
                    new LabTestDef("101112106",6,6,200,"101","Tested_By","-",0,false),
                    new LabTestDef("101112107",7,7,200,"101","Sampling_Date","-",0,false),
                    new LabTestDef("101112108",8,8,200,"101","Sampled_By","-",0,false),

                    new LabTestDef("101113",1,1,200,"101","MDD_Final","-",0,false),
                    new LabTestDef("101113101",1,1,200,"101","Sample_No","-",0,false),
                    new LabTestDef("101113102",2,2,200,"101","Testing_Date","-",0,false),
                    new LabTestDef("101113103",3,3,200,"101","Location","-",0,false),
                    new LabTestDef("101113104",4,4,200,"101","Source","-",0,false),
                    new LabTestDef("101113105",5,5,200,"101","Material_Type","-",0,false),
                    new LabTestDef("101113106",6,6,200,"101","Mould_Weigth","-",0,false),
                    new LabTestDef("101113107",7,7,200,"101","Sampling_Date","-",0,false),
                    new LabTestDef("101113108",8,8,200,"101","Tested_By","-",0,false),
                    new LabTestDef("101113109",9,9,200,"101","Volume_of_Mould","-",0,false),

                    new LabTestDef("101114",1,1,200,"101","Sand_Gradation","-",0,false),
                    new LabTestDef("101114101",1,1,200,"101","Sample_No","-",0,false),
                    new LabTestDef("101114102",2,2,200,"101","Testing_Date","-",0,false),
                    new LabTestDef("101114103",3,3,200,"101","Location","-",0,false),
                    new LabTestDef("101114104",4,4,200,"101","Source","-",0,false),
                    new LabTestDef("101114105",5,5,200,"101","Proposed_Use","-",0,false),
                    new LabTestDef("101114106",6,6,200,"101","Sample_Weight","-",0,false),
                    new LabTestDef("101114107",7,7,200,"101","Sampling_Date","-",0,false),
                    new LabTestDef("101114108",8,8,200,"101","Tested_By","-",0,false),
                    new LabTestDef("101114109",9,9,200,"101","Sampled_By","-",0,false),
                    new LabTestDef("101114110",10,10,200,"101","DocNo","-",0,false),
                    
                    new LabTestDef("101115",1,1,200,"101","Concrete_Delivery","-",0,false),
                    new LabTestDef("101115101",1,1,200,"101","RFI_No","-",0,false),
                    new LabTestDef("101115102",2,2,200,"101","Delivery_Date","-",0,false),
                    new LabTestDef("101115103",3,3,200,"101","Location","-",0,false),
                    new LabTestDef("101115104",4,4,200,"101","Type_of_Structure","-",0,false),
                    new LabTestDef("101115105",5,5,200,"101","Part_of_Structure","-",0,false),
                    new LabTestDef("101115106",6,6,200,"101","Grade_of_Concrete","-",0,false),
                    new LabTestDef("101115107",7,7,200,"101","Required_Quantity","-",0,false),
                    new LabTestDef("101115108",8,8,200,"101","Method_of_Pour","-",0,false),

                    new LabTestDef("101101",  1,1,200,"101","Cube_Test","-",0,false),
                    new LabTestDef("101101101",1,1,200,"101","Batch_No","-",0,false),
                    new LabTestDef("101101102",2,2,200,"101","Testing_Date","-",0,false),
                    new LabTestDef("101101103",3,3,200,"101","Location","-",0,false),
                    new LabTestDef("101101104",4,4,200,"101","Cement_Type","-",0,false),
                    new LabTestDef("101101105",5,5,200,"101","Grade_Of_Cement","-",0,false),
                    new LabTestDef("101101106",6,6,200,"101","Cube_Size","-",0,false),
                    new LabTestDef("101101107",7,7,200,"101","Casting_Date","-",0,false),
                    new LabTestDef("101101108",8,8,200,"101","Tested_By","-",0,false),
                    new LabTestDef("101101109",9,9,200,"101","Cube_Age","-",0,false),
                    new LabTestDef("101101110",10,10,200,"101","Cube_Area","-",0,false),

                    new LabTestDef("101102",1,1,200,"101","Flex_Beam","-",0,false),
                    new LabTestDef("101102101",1,1,200,"101","Testing_Date","-",0,false),
                    new LabTestDef("101102102",2,2,200,"101","Document_No","-",0,false),
                    new LabTestDef("101102103",3,3,200,"101","Concrete_Grade","-",0,false),
                    new LabTestDef("101102104",4,4,200,"101","Brand_of_Cement","-",0,false),
                    new LabTestDef("101102105",5,5,200,"101","Location","-",0,false),
                    new LabTestDef("101102106",6,6,200,"101","Date_of_Casting","-",0,false),
                    new LabTestDef("101102107",7,7,200,"101","Tested_By","-",0,false),
                    new LabTestDef("101102108",8,8,200,"101","Age_Testing","-",0,false),

                    new LabTestDef("101103",  1,1,200,"101","FDT","-",0,false),
                    new LabTestDef("101103101",1,1,200,"101","Source","-",0,false),
                    new LabTestDef("101103102",2,2,200,"101","Testing","-",0,false),
                    new LabTestDef("101103103",3,3,200,"101","Date","-",0,false),
                    new LabTestDef("101103104",4,4,200,"101","Location","-",0,false),
                    new LabTestDef("101103105",5,5,200,"101","Layer","-",0,false),
                    new LabTestDef("101103106",6,6,200,"101","Max_Density","-",0,false),
                    new LabTestDef("101103107",7,7,200,"101","Optimum_Moisture","-",0,false),
                    new LabTestDef("101103108",8,8,200,"101","RFI_No","-",0,false),
                    new LabTestDef("101103109",9,9,200,"101","Tested_By","-",0,false),
                    new LabTestDef("101103110",10,10,200,"101","Bulk_Density_of_Sand","-",0,false),
                    new LabTestDef("101103111",11,11,200,"101","Sand_Weight","-",0,false),

                    new LabTestDef("101104",1,1,200,"101","Concrete_Strength","-",0,false),
                    new LabTestDef("101104101",1,1,200,"101","RFI_No","-",0,false),
                    new LabTestDef("101104102",2,2,200,"101","Testing_Date","-",0,false),
                    new LabTestDef("101104103",3,3,200,"101","Location","-",0,false),
                    new LabTestDef("101104104",4,4,200,"101","Casting_Date","-",0,false),
                    new LabTestDef("101104105",5,5,200,"101","Slump","-",0,false),
                    new LabTestDef("101104106",6,6,200,"101","Grade_Of_Mixture","-",0,false),
                    new LabTestDef("101104107",7,7,200,"101","Cement_Content","-",0,false),
                    new LabTestDef("101104108",8,8,200,"101","W__C_Ratio","-",0,false),
                    new LabTestDef("101104109",9,9,200,"101","Cube_Age","-",0,false),

                    new LabTestDef("101105",1,1,200,"101","Sieve_Analysis","-",0,false),
                    new LabTestDef("101105101",1,1,200,"101","Testing_Date","-",0,false),
                    new LabTestDef("101105102",2,2,200,"101","Source_of_Material","-",0,false),
                    new LabTestDef("101105103",3,3,200,"101","Location","-",0,false),
                    new LabTestDef("101105104",4,4,200,"101","Date_of_Sampling","-",0,false),

                    new LabTestDef("101106",1,1,200,"101","Combined_FI_EI","-",0,false),
                    new LabTestDef("101106101",1,1,200,"101","Testing_Date","-",0,false),
                    new LabTestDef("101106102",2,2,200,"101","Source","-",0,false),
                    new LabTestDef("101106103",3,3,200,"101","Chainage","-",0,false),
                    new LabTestDef("101106104",4,4,200,"101","Sampling_Location","-",0,false),
                    new LabTestDef("101106105",5,5,200,"101","Date_of_Sampling","-",0,false),
                    new LabTestDef("101106106",6,6,200,"101","Proposed_Use","-",0,false),

                    new LabTestDef("101107",1,1,200,"101","AIV","-",0,false),
                    new LabTestDef("101107101",1,1,200,"101","Date_of_Testing","-",0,false),
                    new LabTestDef("101107102",2,2,200,"101","Source","-",0,false),
                    new LabTestDef("101107103",3,3,200,"101","Location","-",0,false),
                    new LabTestDef("101107104",4,4,200,"101","Date_of_Sampling","-",0,false),
                    new LabTestDef("101107105",5,5,200,"101","Proposed_Use","-",0,false),
                    new LabTestDef("101107106",6,6,200,"101","Tested_By","-",0,false),

                    new LabTestDef("101108",1,1,200,"101","Agg_Basket_Method","-",0,false),
                    new LabTestDef("101108101",1,1,200,"101","Date_of_Testing","-",0,false),
                    new LabTestDef("101108102",2,2,200,"101","Sample_No","-",0,false),
                    new LabTestDef("101108103",3,3,200,"101","Source_Material","-",0,false),
                    new LabTestDef("101108104",4,4,200,"101","Location","-",0,false),
                    new LabTestDef("101108105",5,5,200,"101","Proposed_By","-",0,false),
                    new LabTestDef("101108106",6,6,200,"101","Date_of_Sampling","-",0,false),
                    new LabTestDef("101108107",7,7,200,"101","Sampled_By","-",0,false),
                    new LabTestDef("101108108",8,8,200,"101","Tested_By","-",0,false),

                    new LabTestDef("101109",1,1,200,"101","Agg_by_Pyconometer","-",0,false),
                    new LabTestDef("101109101",1,1,200,"101","Date_of_Testing","-",0,false),
                    new LabTestDef("101109102",2,2,200,"101","Sample_No","-",0,false),
                    new LabTestDef("101109103",3,3,200,"101","Source_Material","-",0,false),
                    new LabTestDef("101109104",4,4,200,"101","Location","-",0,false),
                    new LabTestDef("101109105",5,5,200,"101","Proposed_Use","-",0,false),
                    new LabTestDef("101109106",6,6,200,"101","Type_of_Material","-",0,false),
                    new LabTestDef("101109107",7,7,200,"101","Date_of_Sampling","-",0,false),
                    new LabTestDef("101109108",8,8,200,"101","Sampled_By","-",0,false),
                    new LabTestDef("101109109",9,9,200,"101","Tested_By","-",0,false),
                  new LabTestDef("101109110",10,10,200,"101","Soaking_Period_In_Water","-",0,false),
                    
                    new LabTestDef("101110",1,1,200,"101","FSI_Final_Test","-",0,false),
                    new LabTestDef("101110101",1,1,200,"101","Date_of_Testing","-",0,false),
                    new LabTestDef("101110102",2,2,200,"101","Sample_No","-",0,false),
                    new LabTestDef("101110103",3,3,200,"101","Source_of_Material","-",0,false),
                    new LabTestDef("101110104",4,4,200,"101","Location","-",0,false),
                    new LabTestDef("101110105",5,5,200,"101","Type_of_Material","-",0,false),
                    new LabTestDef("101110106",6,6,200,"101","Date_of_Sampling","-",0,false),

                                       new LabTestDef("101111",1,1,200,"101","GSA_FInal","-",0,false),
                    new LabTestDef("101111106",6,6,200,"101","Date_of_Sampling","-",0,false),
                    new LabTestDef("101111107",7,7,200,"101","Tested_By","-",0,false),
                    new LabTestDef("101111101",1,1,200,"101","Testing_Date","-",0,false),
                    new LabTestDef("101111102",2,2,200,"101","Location","-",0,false),
                    new LabTestDef("101111103",3,3,200,"101","Sampling_Material","-",0,false),
                    new LabTestDef("101111104",4,4,200,"101","Weight_of_Sample","-",0,false),
                    new LabTestDef("101111105",5,5,200,"101","Type_of_Material","-",0,false),

                    new LabTestDef("102",2,0,20,"-","aa","-",0,false),
                    new LabTestDef("102101",1,0,20,"-","aaa","-",0,false),
                    new LabTestDef("102101101",1,1,20,"101","aaa1","-",0,false),
                    new LabTestDef("102101102",2,2,20,"101","aaa12","-",0,false),
                };

                // The list is returned in the order written, which is not ID order: under "101111"
                // the fields 106 and 107 come before 101, so a caller that needs field order must
                // sort.
                return xLst;
            }
            catch
            {
                // Only a throwing LabTestDef constructor can get here; the caller then receives an
                // empty list rather than a partial one.
                return new List<LabTestDef>();
            }
        }

        /// <summary>
        /// Builds four fixed user-form records and hands them to MoApp_UserForms.AddRange on the
        /// given connection; any failure, including one inside AddRange, is swallowed.
        /// </summary>
        public static  void ReadMoApp_UserForm(SqlConnection DBConn)
        {
            try
            {
                // The second value links a record to a parent ID: the first two point at "102101",
                // and the last two point at "102101101", which is the first record's own ID.
                List<MoApp_UserForm> xLstMain = new List<MoApp_UserForm>();
                xLstMain.Add(new MoApp_UserForm("102101101", "102101","P", "Mr.Alex Carter", "8888888888","DPR-Road","0")) ;
                xLstMain.Add(new MoApp_UserForm("102101106", "102101", "P", "Mr.Sam Reed", "8888888888", "DPR-Road","0"));

                xLstMain.Add(new MoApp_UserForm("102101110", "102101101", "R", "Mr.Chris Lane", "8888888888", "Diesel Supply", "0"));
                xLstMain.Add(new MoApp_UserForm("102101111", "102101101", "R", "Mr.Dana Brooks", "8888888888", "Diesel Supply", "0"));

                // All four records go in a single AddRange call, so they reach the store together
                // or, on an exception, the method ends quietly.
                MoApp_UserForms.AddRange(DBConn, xLstMain);
            }
            catch 
            {
                ;
            }
        }

        /// <summary>
        /// Entry point for the data clean-up; at present it runs only the StQuant de-duplication,
        /// and errors stop there without reaching the caller.
        /// </summary>
        public static void FilterData(SqlConnection DBConn)
        {
            try
            {
                FilterSTQuant(DBConn);
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Reloads all StQuant rows, keeps the first row for each (xWFID9, xItemId9Or12, xStId9)
        /// key and passes the reduced list back through StQuants.AddRange.
        /// </summary>
        public static void FilterSTQuant(SqlConnection DBConn)
        {
            try
            {
                // DownLoad must run first: GetListAll reads what it loaded, so without it the
                // filter works on stale or empty data.
                StQuants.DownLoad(DBConn);
                List<StQuant> xLst = StQuants.GetListAll();
                List<StQuant> xLstNew = new List<StQuant>();

                for (int i = 0; i < xLst.Count; i++)
                {
                    // Exists scans the kept rows for each input row, so the cost grows with the
                    // square of the row count. Example: three rows where rows 1 and 3 share all
                    // three keys keep rows 1 and 2, and later duplicates are dropped.
                    if (!xLstNew.Exists(p => p.xWFID9 == xLst[i].xWFID9 && p.xItemId9Or12 == xLst[i].xItemId9Or12 && p.xStId9 == xLst[i].xStId9))
                    {
                        xLstNew.Add(xLst[i]);
                    }
                }

                // Only the de-duplicated list is written; an exception in download or write is
                // swallowed and nothing is reported.
                StQuants.AddRange(DBConn, xLstNew);
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Replaces the whole content of PTM_RTFormDef36 with xData, one row per inner list. The
        /// cells must follow the 54 column names of the INSERT in order.
        /// </summary>
        public static void UpLoadRTDef36(SqlConnection DBConn, List<List<string>> xData)
        {
            try
            {
                // The clearing and the inserts run in one transaction: a failed row shows its
                // error and the table is rolled back to what it held.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                // xDone starts from the delete's result and is then ANDed with each insert, so one
                // false result anywhere decides the final rollback.
                bool xDone = CQSQL.ExeNonQuery(DBConn, "Delete From dbo.PTM_RTFormDef36", true);

                for (int i = 0; i < xData.Count; i++)
                {
                    StringBuilder xQuery = new StringBuilder();
                    List<string> xList = xData[i];

                    for (int j = 0; j < xList.Count; j++)
                    {
                        // Each cell is quoted as a string literal with its single quotes doubled,
                        // and a null cell becomes an empty string, e.g. O'Neil is written as
                        // 'O''Neil'.
                        xQuery.Append(",'" + (xList[j] ?? "").Replace("'", "''") + "'");
                    }

                    // Substring(1) drops the comma in front of the first value. A row with no
                    // cells leaves an empty string, so Substring throws and the catch rolls back.
                    string xquery = "INSERT INTO dbo.PTM_RTFormDef36 (xId,xName,xProc1,xProc2,xProc3,xResID,xResComp,xQuantity,xItemID,xItemComp,xWFID9,xKmStr,xSTID,xTranResID,xTransQty,xProc11,xProc12,xProc13,xRemark,xSeqNo,xRate,xWBExtention,xVehicleNo,xSecQty,xSrcQty,xGrossWt,xTareWt,xODFrom,xODTo,xTimeFrom,xTimeTo,xBatchNo,xTime,xInvoiceNo,xRoyaltyNo,xChallanNo,xTicketNo,xL,xB,xD,xNo,xRemark1,xRemark2,xAutoCon,V1,V2,V3,V4,V5,V6,V7,V8,xUserId,xTimeStamp) VALUES (" + xQuery.ToString().Substring(1) + ")";

                    // Because && short-circuits, once xDone is false the remaining rows are no
                    // longer sent, and the loop only runs on to its end.
                    xDone = xDone && CQSQL.ExeNonQuery(DBConn, xquery, true);
                }
                // Commit happens only if the delete and every insert reported success; otherwise
                // the delete is undone as well.
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch (Exception e)
            {
                // Any exception, including one thrown after BEGIN, rolls the transaction back and
                // shows the message to the user instead of passing it up.
                CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Replaces the whole content of PTM_RTFormDef912 with xData. It follows the same
        /// all-or-nothing transaction pattern as UpLoadRTDef36, but with the 15 columns listed in
        /// its INSERT.
        /// </summary>
        public static void UpLoadRTDef912(SqlConnection DBConn, List<List<string>> xData)
        {
            try
            {
                // The clearing and the inserts run in one transaction: a failed row shows its
                // error and the table is rolled back to what it held.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                bool xDone = CQSQL.ExeNonQuery(DBConn, "Delete From dbo.PTM_RTFormDef912", true);

                for (int i = 0; i < xData.Count; i++)
                {
                    StringBuilder xQuery = new StringBuilder();
                    List<string> xList = xData[i];

                    for (int j = 0; j < xList.Count; j++)
                    {
                        // Unlike UpLoadRTDef36, cells are appended as they stand, so each one must
                        // already be valid SQL literal text, with quotes around strings, in column
                        // order.
                        xQuery.Append("," + xList[j]);
                    }


                    // An empty row makes Substring(1) throw, which ends the whole upload through
                    // the rollback in the catch.
                    string xquery = "INSERT INTO dbo.PTM_RTFormDef912 (xID,xStyleName,xType,xItemID,xItemComp,xResID,xResComp,xProc1,xProc2,xProc3,xProc11,xProc12,xProc13,xRowSeqNo,xStyleSeqNo) VALUES(" + xQuery.ToString().Substring(1) + ")";
                    xDone = xDone && CQSQL.ExeNonQuery(DBConn, xquery, true);
                }
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch (Exception e)
            {
                CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Loads the resource transfers, fills in MH values and DPR task IDs in place, then uploads
        /// the enriched list; any failure is swallowed.
        /// </summary>
        public static void ReadResourceTracking(SqlConnection DBConn)
        {
            try
            {
                List<ResTransfer> xLst = GetResourceTracking(DBConn);
                
                // Tasks of phases "102101" and "102102" are combined into one list, so a transfer
                // can match a task from either phase.
                List<Task> xLstPhase = MultiTasks.DL_Phase(null, "102101");
                xLstPhase.AddRange(MultiTasks.DL_Phase(null, "102102"));
                
                // Both steps change the same ResTransfer objects and return the list they were
                // given, so reassigning xLst keeps the same references.
                xLst = ApplyMH(xLst);
                xLst = UpdateDPRID(xLst, xLstPhase);

                // The upload happens only if every earlier step returned without throwing out of
                // this try block.
                ResTransfers.UpLoad(DBConn, xLst);
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Sets xxxLeadDist and xxxMH on transfers whose form, taken from the first six characters
        /// of xStyleID, has an alive xProc3 in RTFormDef36s. Style IDs shorter than six characters
        /// are skipped.
        /// </summary>
        public static List<ResTransfer> ApplyMH(List<ResTransfer> xLst)
        {
            try
            {
                // Distinct 6-character prefixes mean each form is looked up once, however many
                // transfers share it.
                List<string> xLstFormID6 = xLst.FindAll(p => p.xStyleID.Length >= 6).Select(p => p.xStyleID.Substring(0, 6)).Distinct().ToList();
                              
                for (int i = 0; i < xLstFormID6.Count; i++)
                {
                    // The lookup result is used directly, so a prefix that yields no entry throws,
                    // and the catch then returns the list with only the groups done before it
                    // updated.
                    if (RTFormDef36s.xGetByID(xLstFormID6[i].Substring(0,6)).xProc3.xIsAlive)
                    {
                        List<ResTransfer> xLstRT = xLst.FindAll(p => p.xStyleID.Length >=6 &&  p.xStyleID.Substring(0,6) == xLstFormID6[i]);

                        for (int j = 0; j < xLstRT.Count; j++)
                        {
                            ResTransfer RT = xLstRT[j];
                            // Lead distance is scaled by the transfer's count, e.g. a per-unit
                            // lead of 2.5 with xNo 4 gives 10.
                            RT.xxxLeadDist = RTCalc.GetLeadDist(RT) * RT.xNo;
                            // MH is the scaled lead times quantity: continuing the example,
                            // xQuantity 3 gives 30.
                            RT.xxxMH = RT.xxxLeadDist * RT.xQuantity;
                        }
                    }
                }

                return xLst;
            }
            catch (Exception)
            {

                // The same list is returned on failure, so callers cannot tell a full update from
                // a partial one.
                return xLst;
            }
        }
        /// <summary>
        /// For transfers whose style ID starts with one of the listed 3-character types, works out
        /// xRD from the KM string and copies the ID of a matching task into xDPRID.
        /// </summary>
        public static List<ResTransfer> UpdateDPRID(List<ResTransfer> xLst , List<Task> xLstTask)
        {
            try
            {
                // Only these nine style prefixes take part; all other transfers keep their xRD and
                // xDPRID unchanged.
                List<string> xLstStTyp = new List<string>()  { "107","108","109","117","118","119","127","128","129" };

                for (int i = 0; i < xLst.Count; i++)
                {
                    ResTransfer RT = xLst[i];

                    if (RT.xStyleID.Length >= 3 && xLstStTyp.Contains(RT.xStyleID.Substring(0,3)))
                    {
                        // The first three characters of xWFID9 choose the KM set. A shorter xWFID9
                        // throws, and the loop stops with later transfers left untouched.
                        RT.xRD = KMs.xGetRD(RT.xWFID9.Substring(0, 3), RT.xKmStr);

                        // A task matches on the same start date, xWFID9 and xItemID, with xRD
                        // inside its range, both ends included. E.g. RD 1250 fits a task with
                        // range 1000 to 1500, and so does RD 1500. The first match in list order
                        // wins.
                        Task xTask = xLstTask.Find(p => p.xDateFrom == RT.xDate && p.xWFID9 == RT.xWFID9 && p.xItemID == RT.xItemID && (p.xRDFrom <= RT.xRD && RT.xRD <= p.xRDTo));

                        if (xTask != null)
                        {
                            // Without a match, xDPRID keeps its previous value, but xRD has
                            // already been overwritten above.
                            RT.xDPRID = xTask.xID;
                        }
                    }
                }

                return xLst;
            }
            catch (Exception)
            {

                // On an exception, the list is returned with whatever updates had been made up to
                // that point.
                return xLst;
            }
            
        }

        /// <summary>
        /// Replaces PTM_PrjMonthlyPlanning1 with xData inside one transaction, following the same
        /// commit or rollback rules as the other upload methods.
        /// </summary>
        public static void UpLoadMoPlan(SqlConnection DBConn, List<List<string>> xData)
        {
            try
            {
                // The clearing and the inserts run in one transaction: a failed row shows its
                // error and the table is rolled back to what it held.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                bool xDone = CQSQL.ExeNonQuery(DBConn, "Delete From dbo.PTM_PrjMonthlyPlanning1", true);

                for (int i = 0; i < xData.Count; i++)
                {
                    StringBuilder xQuery = new StringBuilder();
                    List<string> xList = xData[i];

                    for (int j = 0; j < xList.Count; j++)
                    {
                        // Cells are inserted verbatim as SQL literals, so string and date values
                        // must already carry their quotes.
                        xQuery.Append("," + xList[j]);
                    }

                    // Each row needs exactly nine cells matching the listed columns in order; a
                    // row with no cells makes Substring throw and leads to the rollback.
                    string xquery = "INSERT INTO dbo.PTM_PrjMonthlyPlanning1 (xMonthExec,xPlanID,xWFID9,xItemID,xWDQty,xPlanQty,xCompName,xUserId,xTimeStamp) VALUES(" + xQuery.ToString().Substring(1) + ")";

                    xDone = xDone && CQSQL.ExeNonQuery(DBConn, xquery, true);
                }
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch (Exception e)
            {
                CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Loads structures, groups their xKMtr values by xWFID3 and passes each group to
        /// BaseCHS.AddKMStrIfReqD.
        /// </summary>
        public static void UpDateStKms(SqlConnection DBConn)
        {
            try
            {
                Structures.DownLoadByAln(DBConn);
                // DownLoadByAln must run before GetListAll and GetList, which read what it loaded.
                List<string> xLstWFID3 = Structures.GetListAll().Select(p => p.xWFID3).Distinct().ToList();

                for (int i = 0; i < xLstWFID3.Count; i++)
                {
                    // The KM values are not de-duplicated here, so two structures at the same
                    // xKMtr pass that value twice.
                    List<string> xLstKM = Structures.GetList(xLstWFID3[i]).Select(p => p.xKMtr).ToList();

                    // One call per xWFID3 group; an exception in any call ends the loop, and later
                    // groups are skipped without notice.
                    BaseCHS.AddKMStrIfReqD(DBConn, xLstWFID3[i], xLstKM);
                }
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Collects the start and end KM values of the road DPR tasks in phase "102101", grouped by
        /// the first three characters of xWFID9, and passes each group to BaseCHS.AddKMStrIfReqD.
        /// </summary>
        public static void UpDateRoadDPrKms(SqlConnection DBConn)
        {
            try
            {
                // If no DPR entry has this phase ID, Find returns null and the next line throws,
                // so nothing is passed on.
                MultiTask xMulTask = MultiTasks.xGetListDPR().Find(p => p.xPhaseID == "102101");

                // Every task's xWFID9 must have at least three characters, or Substring throws and
                // the method ends in the catch.
                List<string> xLstWFID3 = xMulTask.xLstTask.Select(p => p.xWFID9.Substring(0, 3)).Distinct().ToList();

                for (int i = 0; i < xLstWFID3.Count; i++)
                {
                    List<string> xLstKM = xMulTask.xLstTask.FindAll(p => p.xWFID9.Substring(0, 3) == xLstWFID3[i]).Select(p => p.xKMtrFrom).Distinct().ToList();

                    // Start and end values are gathered separately and then combined, so both ends
                    // of each task's range are included.
                    xLstKM.AddRange(xMulTask.xLstTask.FindAll(p => p.xWFID9.Substring(0, 3) == xLstWFID3[i]).Select(p => p.xKMtrTo).Distinct().ToList());

                    // The second Distinct removes values that are the end of one task and the
                    // start of the next. E.g. tasks A to B and B to C give A, B, C.
                    xLstKM = xLstKM.Distinct().ToList();

                    BaseCHS.AddKMStrIfReqD(DBConn, xLstWFID3[i], xLstKM);
                }
            }
            catch
            {
                // Failures are swallowed, so groups handled before an exception stay passed while
                // later ones are skipped.
                ;
            }
        }
    }
}
