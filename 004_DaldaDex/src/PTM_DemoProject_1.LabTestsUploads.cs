/*
 * Seeds a project database with demo data and fills a TreeView with labels that track the load.
 * LoadProject drives everything: it clears the tree, runs a long fixed sequence of read and update
 * steps against one open SqlConnection, and adds a label under a group heading as each step
 * returns. It then dedupes structure quantities through FilterData and sets defaults on gCur.
 * Read_ReadLabTestDef and ReadMoApp_UserForm build hard-coded lists and pass each list to its
 * collection in one call, and ReadResourceTracking post-processes transfer records before
 * uploading them. The two UpLoadRTDef methods replace the rows of a form-definition table with
 * string rows supplied by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using CQCustomMsgBox;
using CQLibrary;
using MiviTro;
using MiviTro.Render;
using MiviTro.Geometry;
using MiviTro.Generics;
using CQWinFormsControls;

using CQBClasses;
namespace DaldaDex
{
    /*              DemoProject
     *              **********************
     * 12.11.15     Template For Getting Demo Project Data
     */
    public static partial class PTM_DemoProject_1
    {
        /// <summary>
        /// Builds the full lab test definition list in memory, then hands it to
        /// LabTestDefs.AddRange in one call. Codes form a three-level tree: "101" and "102" at the
        /// top, six-digit group codes such as "101112" below them, and nine-digit field codes made
        /// of the group code plus a three-digit suffix. For fields, the second and third
        /// constructor arguments equal the suffix minus 100, so "101112103" gets 3, 3, while groups
        /// under 101 get 1, 1. Any exception is caught and ignored, so nothing reaches the caller
        /// and LoadProject carries on.
        /// </summary>
        public static void Read_ReadLabTestDef(SqlConnection DBConn)
        {
            try
            {
                // Equals the top-level code "101" and is passed as the fifth argument of every row
                // in the 101 branch, including "101" itself; under "102" only the two leaf rows
                // use it.
                const string xWFID14 = "101";
                List<LabTestDef> xLst = new List<LabTestDef>();

                // Top-level row; each group row below is followed directly by its own field rows.
                xLst.Add(new LabTestDef("101", 1, 1, 200, xWFID14, "General", "-", 0, false));
                xLst.Add(new LabTestDef("101112", 1, 1, 200, xWFID14, "LLC_Final", "-", 0, false));
                xLst.Add(new LabTestDef("101112101", 1, 1, 200, xWFID14, "Sample_No", "-", 0, false));
                xLst.Add(new LabTestDef("101112102", 2, 2, 200, xWFID14, "Testing_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101112103", 3, 3, 200, xWFID14, "Location", "-", 0, false));
                xLst.Add(new LabTestDef("101112104", 4, 4, 200, xWFID14, "Material_Source", "-", 0, false));
                xLst.Add(new LabTestDef("101112105", 5, 5, 200, xWFID14, "Material_Type", "-", 0, false));
                xLst.Add(new LabTestDef("101112106", 6, 6, 200, xWFID14, "Tested_By", "-", 0, false));
                xLst.Add(new LabTestDef("101112107", 7, 7, 200, xWFID14, "Sampling_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101112108", 8, 8, 200, xWFID14, "Sampled_By", "-", 0, false));
                xLst.Add(new LabTestDef("101113", 1, 1, 200, xWFID14, "MDD_Final", "-", 0, false));
                xLst.Add(new LabTestDef("101113101", 1, 1, 200, xWFID14, "Sample_No", "-", 0, false));
                xLst.Add(new LabTestDef("101113102", 2, 2, 200, xWFID14, "Testing_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101113103", 3, 3, 200, xWFID14, "Location", "-", 0, false));
                xLst.Add(new LabTestDef("101113104", 4, 4, 200, xWFID14, "Source", "-", 0, false));
                xLst.Add(new LabTestDef("101113105", 5, 5, 200, xWFID14, "Material_Type", "-", 0, false));
                xLst.Add(new LabTestDef("101113106", 6, 6, 200, xWFID14, "Mould_Weigth", "-", 0, false));
                xLst.Add(new LabTestDef("101113107", 7, 7, 200, xWFID14, "Sampling_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101113108", 8, 8, 200, xWFID14, "Tested_By", "-", 0, false));
                xLst.Add(new LabTestDef("101113109", 9, 9, 200, xWFID14, "Volume_of_Mould", "-", 0, false));
                xLst.Add(new LabTestDef("101114", 1, 1, 200, xWFID14, "Sand_Gradation", "-", 0, false));
                xLst.Add(new LabTestDef("101114101", 1, 1, 200, xWFID14, "Sample_No", "-", 0, false));
                xLst.Add(new LabTestDef("101114102", 2, 2, 200, xWFID14, "Testing_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101114103", 3, 3, 200, xWFID14, "Location", "-", 0, false));
                xLst.Add(new LabTestDef("101114104", 4, 4, 200, xWFID14, "Source", "-", 0, false));
                xLst.Add(new LabTestDef("101114105", 5, 5, 200, xWFID14, "Proposed_Use", "-", 0, false));
                xLst.Add(new LabTestDef("101114106", 6, 6, 200, xWFID14, "Sample_Weight", "-", 0, false));
                xLst.Add(new LabTestDef("101114107", 7, 7, 200, xWFID14, "Sampling_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101114108", 8, 8, 200, xWFID14, "Tested_By", "-", 0, false));
                xLst.Add(new LabTestDef("101114109", 9, 9, 200, xWFID14, "Sampled_By", "-", 0, false));
                xLst.Add(new LabTestDef("101114110", 10, 10, 200, xWFID14, "DocNo", "-", 0, false));
                xLst.Add(new LabTestDef("101115", 1, 1, 200, xWFID14, "Concrete_Delivery", "-", 0, false));
                xLst.Add(new LabTestDef("101115101", 1, 1, 200, xWFID14, "RFI_No", "-", 0, false));
                xLst.Add(new LabTestDef("101115102", 2, 2, 200, xWFID14, "Delivery_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101115103", 3, 3, 200, xWFID14, "Location", "-", 0, false));
                xLst.Add(new LabTestDef("101115104", 4, 4, 200, xWFID14, "Type_of_Structure", "-", 0, false));
                xLst.Add(new LabTestDef("101115105", 5, 5, 200, xWFID14, "Part_of_Structure", "-", 0, false));
                xLst.Add(new LabTestDef("101115106", 6, 6, 200, xWFID14, "Grade_of_Concrete", "-", 0, false));
                xLst.Add(new LabTestDef("101115107", 7, 7, 200, xWFID14, "Required_Quantity", "-", 0, false));
                xLst.Add(new LabTestDef("101115108", 8, 8, 200, xWFID14, "Method_of_Pour", "-", 0, false));
                // Groups 101101 to 101111 are added after groups 101112 to 101115, so list order
                // does not follow code order.
                xLst.Add(new LabTestDef("101101", 1, 1, 200, xWFID14, "Cube_Test", "-", 0, false));
                xLst.Add(new LabTestDef("101101101", 1, 1, 200, xWFID14, "Batch_No", "-", 0, false));
                xLst.Add(new LabTestDef("101101102", 2, 2, 200, xWFID14, "Testing_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101101103", 3, 3, 200, xWFID14, "Location", "-", 0, false));
                xLst.Add(new LabTestDef("101101104", 4, 4, 200, xWFID14, "Cement_Type", "-", 0, false));
                xLst.Add(new LabTestDef("101101105", 5, 5, 200, xWFID14, "Grade_Of_Cement", "-", 0, false));
                xLst.Add(new LabTestDef("101101106", 6, 6, 200, xWFID14, "Cube_Size", "-", 0, false));
                xLst.Add(new LabTestDef("101101107", 7, 7, 200, xWFID14, "Casting_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101101108", 8, 8, 200, xWFID14, "Tested_By", "-", 0, false));
                xLst.Add(new LabTestDef("101101109", 9, 9, 200, xWFID14, "Cube_Age", "-", 0, false));
                xLst.Add(new LabTestDef("101101110", 10, 10, 200, xWFID14, "Cube_Area", "-", 0, false));
                xLst.Add(new LabTestDef("101102", 1, 1, 200, xWFID14, "Flex_Beam", "-", 0, false));
                xLst.Add(new LabTestDef("101102101", 1, 1, 200, xWFID14, "Testing_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101102102", 2, 2, 200, xWFID14, "Document_No", "-", 0, false));
                xLst.Add(new LabTestDef("101102103", 3, 3, 200, xWFID14, "Concrete_Grade", "-", 0, false));
                xLst.Add(new LabTestDef("101102104", 4, 4, 200, xWFID14, "Brand_of_Cement", "-", 0, false));
                xLst.Add(new LabTestDef("101102105", 5, 5, 200, xWFID14, "Location", "-", 0, false));
                xLst.Add(new LabTestDef("101102106", 6, 6, 200, xWFID14, "Date_of_Casting", "-", 0, false));
                xLst.Add(new LabTestDef("101102107", 7, 7, 200, xWFID14, "Tested_By", "-", 0, false));
                xLst.Add(new LabTestDef("101102108", 8, 8, 200, xWFID14, "Age_Testing", "-", 0, false));
                xLst.Add(new LabTestDef("101103", 1, 1, 200, xWFID14, "FDT", "-", 0, false));
                xLst.Add(new LabTestDef("101103101", 1, 1, 200, xWFID14, "Source", "-", 0, false));
                xLst.Add(new LabTestDef("101103102", 2, 2, 200, xWFID14, "Testing", "-", 0, false));
                xLst.Add(new LabTestDef("101103103", 3, 3, 200, xWFID14, "Date", "-", 0, false));
                xLst.Add(new LabTestDef("101103104", 4, 4, 200, xWFID14, "Location", "-", 0, false));
                xLst.Add(new LabTestDef("101103105", 5, 5, 200, xWFID14, "Layer", "-", 0, false));
                xLst.Add(new LabTestDef("101103106", 6, 6, 200, xWFID14, "Max_Density", "-", 0, false));
                xLst.Add(new LabTestDef("101103107", 7, 7, 200, xWFID14, "Optimum_Moisture", "-", 0, false));
                xLst.Add(new LabTestDef("101103108", 8, 8, 200, xWFID14, "RFI_No", "-", 0, false));
                xLst.Add(new LabTestDef("101103109", 9, 9, 200, xWFID14, "Tested_By", "-", 0, false));
                xLst.Add(new LabTestDef("101103110", 10, 10, 200, xWFID14, "Bulk_Density_of_Sand", "-", 0, false));
                xLst.Add(new LabTestDef("101103111", 11, 11, 200, xWFID14, "Sand_Weight", "-", 0, false));
                xLst.Add(new LabTestDef("101104", 1, 1, 200, xWFID14, "Concrete_Strength", "-", 0, false));
                xLst.Add(new LabTestDef("101104101", 1, 1, 200, xWFID14, "RFI_No", "-", 0, false));
                xLst.Add(new LabTestDef("101104102", 2, 2, 200, xWFID14, "Testing_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101104103", 3, 3, 200, xWFID14, "Location", "-", 0, false));
                xLst.Add(new LabTestDef("101104104", 4, 4, 200, xWFID14, "Casting_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101104105", 5, 5, 200, xWFID14, "Slump", "-", 0, false));
                xLst.Add(new LabTestDef("101104106", 6, 6, 200, xWFID14, "Grade_Of_Mixture", "-", 0, false));
                xLst.Add(new LabTestDef("101104107", 7, 7, 200, xWFID14, "Cement_Content", "-", 0, false));
                xLst.Add(new LabTestDef("101104108", 8, 8, 200, xWFID14, "W__C_Ratio", "-", 0, false));
                xLst.Add(new LabTestDef("101104109", 9, 9, 200, xWFID14, "Cube_Age", "-", 0, false));
                xLst.Add(new LabTestDef("101105", 1, 1, 200, xWFID14, "Sieve_Analysis", "-", 0, false));
                xLst.Add(new LabTestDef("101105101", 1, 1, 200, xWFID14, "Testing_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101105102", 2, 2, 200, xWFID14, "Source_of_Material", "-", 0, false));
                xLst.Add(new LabTestDef("101105103", 3, 3, 200, xWFID14, "Location", "-", 0, false));
                xLst.Add(new LabTestDef("101105104", 4, 4, 200, xWFID14, "Date_of_Sampling", "-", 0, false));
                xLst.Add(new LabTestDef("101106", 1, 1, 200, xWFID14, "Combined_FI_EI", "-", 0, false));
                xLst.Add(new LabTestDef("101106101", 1, 1, 200, xWFID14, "Testing_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101106102", 2, 2, 200, xWFID14, "Source", "-", 0, false));
                xLst.Add(new LabTestDef("101106103", 3, 3, 200, xWFID14, "Chainage", "-", 0, false));
                xLst.Add(new LabTestDef("101106104", 4, 4, 200, xWFID14, "Sampling_Location", "-", 0, false));
                xLst.Add(new LabTestDef("101106105", 5, 5, 200, xWFID14, "Date_of_Sampling", "-", 0, false));
                xLst.Add(new LabTestDef("101106106", 6, 6, 200, xWFID14, "Proposed_Use", "-", 0, false));
                xLst.Add(new LabTestDef("101107", 1, 1, 200, xWFID14, "AIV", "-", 0, false));
                xLst.Add(new LabTestDef("101107101", 1, 1, 200, xWFID14, "Date_of_Testing", "-", 0, false));
                xLst.Add(new LabTestDef("101107102", 2, 2, 200, xWFID14, "Source", "-", 0, false));
                xLst.Add(new LabTestDef("101107103", 3, 3, 200, xWFID14, "Location", "-", 0, false));
                xLst.Add(new LabTestDef("101107104", 4, 4, 200, xWFID14, "Date_of_Sampling", "-", 0, false));
                xLst.Add(new LabTestDef("101107105", 5, 5, 200, xWFID14, "Proposed_Use", "-", 0, false));
                xLst.Add(new LabTestDef("101107106", 6, 6, 200, xWFID14, "Tested_By", "-", 0, false));
                xLst.Add(new LabTestDef("101108", 1, 1, 200, xWFID14, "Agg_Basket_Method", "-", 0, false));
                xLst.Add(new LabTestDef("101108101", 1, 1, 200, xWFID14, "Date_of_Testing", "-", 0, false));
                xLst.Add(new LabTestDef("101108102", 2, 2, 200, xWFID14, "Sample_No", "-", 0, false));
                xLst.Add(new LabTestDef("101108103", 3, 3, 200, xWFID14, "Source_Material", "-", 0, false));
                xLst.Add(new LabTestDef("101108104", 4, 4, 200, xWFID14, "Location", "-", 0, false));
                xLst.Add(new LabTestDef("101108105", 5, 5, 200, xWFID14, "Proposed_By", "-", 0, false));
                xLst.Add(new LabTestDef("101108106", 6, 6, 200, xWFID14, "Date_of_Sampling", "-", 0, false));
                xLst.Add(new LabTestDef("101108107", 7, 7, 200, xWFID14, "Sampled_By", "-", 0, false));
                xLst.Add(new LabTestDef("101108108", 8, 8, 200, xWFID14, "Tested_By", "-", 0, false));
                xLst.Add(new LabTestDef("101109", 1, 1, 200, xWFID14, "Agg_by_Pyconometer", "-", 0, false));
                xLst.Add(new LabTestDef("101109101", 1, 1, 200, xWFID14, "Date_of_Testing", "-", 0, false));
                xLst.Add(new LabTestDef("101109102", 2, 2, 200, xWFID14, "Sample_No", "-", 0, false));
                xLst.Add(new LabTestDef("101109103", 3, 3, 200, xWFID14, "Source_Material", "-", 0, false));
                xLst.Add(new LabTestDef("101109104", 4, 4, 200, xWFID14, "Location", "-", 0, false));
                xLst.Add(new LabTestDef("101109105", 5, 5, 200, xWFID14, "Proposed_Use", "-", 0, false));
                xLst.Add(new LabTestDef("101109106", 6, 6, 200, xWFID14, "Type_of_Material", "-", 0, false));
                xLst.Add(new LabTestDef("101109107", 7, 7, 200, xWFID14, "Date_of_Sampling", "-", 0, false));
                xLst.Add(new LabTestDef("101109108", 8, 8, 200, xWFID14, "Sampled_By", "-", 0, false));
                xLst.Add(new LabTestDef("101109109", 9, 9, 200, xWFID14, "Tested_By", "-", 0, false));
                xLst.Add(new LabTestDef("101109110", 10, 10, 200, xWFID14, "Soaking_Period_In_Water", "-", 0, false));
                xLst.Add(new LabTestDef("101110", 1, 1, 200, xWFID14, "FSI_Final_Test", "-", 0, false));
                xLst.Add(new LabTestDef("101110101", 1, 1, 200, xWFID14, "Date_of_Testing", "-", 0, false));
                xLst.Add(new LabTestDef("101110102", 2, 2, 200, xWFID14, "Sample_No", "-", 0, false));
                xLst.Add(new LabTestDef("101110103", 3, 3, 200, xWFID14, "Source_of_Material", "-", 0, false));
                xLst.Add(new LabTestDef("101110104", 4, 4, 200, xWFID14, "Location", "-", 0, false));
                xLst.Add(new LabTestDef("101110105", 5, 5, 200, xWFID14, "Type_of_Material", "-", 0, false));
                xLst.Add(new LabTestDef("101110106", 6, 6, 200, xWFID14, "Date_of_Sampling", "-", 0, false));
                xLst.Add(new LabTestDef("101111", 1, 1, 200, xWFID14, "GSA_FInal", "-", 0, false));
                // The list keeps insertion order, so in this group fields 106 and 107 sit in xLst
                // ahead of fields 101 to 105; the code and the second argument, not the list
                // position, carry the field number.
                xLst.Add(new LabTestDef("101111106", 6, 6, 200, xWFID14, "Date_of_Sampling", "-", 0, false));
                xLst.Add(new LabTestDef("101111107", 7, 7, 200, xWFID14, "Tested_By", "-", 0, false));
                xLst.Add(new LabTestDef("101111101", 1, 1, 200, xWFID14, "Testing_Date", "-", 0, false));
                xLst.Add(new LabTestDef("101111102", 2, 2, 200, xWFID14, "Location", "-", 0, false));
                xLst.Add(new LabTestDef("101111103", 3, 3, 200, xWFID14, "Sampling_Material", "-", 0, false));
                xLst.Add(new LabTestDef("101111104", 4, 4, 200, xWFID14, "Weight_of_Sample", "-", 0, false));
                xLst.Add(new LabTestDef("101111105", 5, 5, 200, xWFID14, "Type_of_Material", "-", 0, false));
                // The 102 branch differs from the 101 branch: its two upper rows pass 0 as the
                // third argument and "-" instead of xWFID14, and all four of its rows pass 20
                // where every 101 row passes 200.
                xLst.Add(new LabTestDef("102", 2, 0, 20, "-", "aa", "-", 0, false));
                xLst.Add(new LabTestDef("102101", 1, 0, 20, "-", "aaa", "-", 0, false));
                xLst.Add(new LabTestDef("102101101", 1, 1, 20, xWFID14, "aaa1", "-", 0, false));
                xLst.Add(new LabTestDef("102101102", 2, 2, 20, xWFID14, "aaa12", "-", 0, false));

                // The list is complete before this single call; if anything above throws, the
                // catch skips the call and nothing is passed to LabTestDefs.
                LabTestDefs.AddRange(DBConn, xLst, true);
            }
            catch { }
        }
        /// <summary>
        /// Builds four user form rows and passes them to MoApp_UserForms.AddRange in one call. The
        /// two "P" rows point at the constant "102101", which matches a group code in the lab test
        /// list. The two "R" rows point at "102101101", the id of the first "P" row, so the rows
        /// form a two-level hierarchy. Exceptions are swallowed as in the other seed method.
        /// </summary>
        public static void ReadMoApp_UserForm(SqlConnection DBConn)
        {
            try
            {
                List<MoApp_UserForm> xLst = new List<MoApp_UserForm>();

                // Local to this method; it shares its name with the constant in
                // Read_ReadLabTestDef but holds a different value.
                const string xWFID14 = "102101";
                xLst.Add(new MoApp_UserForm("102101101", xWFID14, "P", "Mr.Alex Carter", "8888888888", "DPR-Road", "0"));
                xLst.Add(new MoApp_UserForm("102101106", xWFID14, "P", "Mr.Ben Walsh", "8888888888", "DPR-Road", "0"));
                xLst.Add(new MoApp_UserForm("102101110", "102101101", "R", "Mr.Chris Dunn", "8888888888", "Diesel Supply", "0"));
                xLst.Add(new MoApp_UserForm("102101111", "102101101", "R", "Mr.Dan Reyes", "8888888888", "Diesel Supply", "0"));
                
                MoApp_UserForms.AddRange(DBConn,xLst);
            }
            catch { }
        }

        //*****************  Main Function
        public static void LoadProject(SqlConnection DBConn, TreeView TV)
        {
            // One try block covers the whole load, so an exception that escapes any step ends the
            // load at that point. The later steps, the gCur defaults and the "Success..." message
            // are then all skipped, and the caller is not told. Each heading node is added before
            // its group runs, and most steps add a child label after their call returns, so the
            // tree shows how far the load got.
            try
            {
                // Clearing the tree first keeps a repeated load from stacking a second set of
                // headings and labels beside the old ones.
                TV.Nodes.Clear();
                // TasksP.Del_All runs before any read step, and so ahead of ReadTaskP and the DPR
                // reads later in the sequence.
                TasksP.Del_All();
                
                TreeNode xTN = TV.Nodes.Add("WF-KM-BaseCH");
                 
                //1.WorkFront
                ReadWF(DBConn); xTN.Nodes.Add("Work Front");

                //2.WF-ChainAge
                ReadWFCH(DBConn); xTN.Nodes.Add("WF-CH");

                //3.KM
                ReadKMs(DBConn); xTN.Nodes.Add("KMs");

                //4.Base CHs
                ReadBaseCHs(DBConn); xTN.Nodes.Add("Base CHs");

                //****************                
                TreeNode xTNL = TV.Nodes.Add("Items");

                //LIN:                
                //1.Units
                ReadUnits(DBConn); xTNL.Nodes.Add("Units");

                //2.Items
                ReadItemsLin(DBConn); xTNL.Nodes.Add("Items");

                //3.WF_Items
                ReadWFItemLin(DBConn); xTNL.Nodes.Add("Lin-WF-Items");

                //4.Item Qty
                ReadLinItemQty(DBConn); xTNL.Nodes.Add("Lin-Item Qty");

                //5.Item Qty
                ReadItemQtyLBD(DBConn); xTNL.Nodes.Add("Lin-Item Qty-LBD");

                //6.MajorMinor
                ReadMajorMinor(DBConn); xTNL.Nodes.Add("Major Minors");

                //****************
                TreeNode xTNS = TV.Nodes.Add("Structures");

                //1.Name
                ReadItems_NonLin(DBConn); xTNS.Nodes.Add("Items");

                //2.Compliances
                ReadItems_Compliances(DBConn); xTNS.Nodes.Add("Compliances");

                // Types and locations are read before UpDateStKms, which adds no label, and
                // UpDateStKms runs before the structure work fronts and their items are read.
                ReadStr_STTypes(DBConn);xTNS.Nodes.Add("Types");
                //4.Locations
                ReadStr_Locations(DBConn); xTNS.Nodes.Add("Locations");
                //****************
                UpDateStKms(DBConn);

                //5.WF
                ReadStr_WorkFronts(DBConn); xTNS.Nodes.Add("Work Fronts");

                //6.WF_Items
                ReadStr_WFItems(DBConn); xTNS.Nodes.Add("WF-Items");
                
                //7.Str Quantity
                ReadStrWFQty(DBConn); xTNS.Nodes.Add("ST-Quantity");                

                // Refreshing, then calling Application.DoEvents to process pending window
                // messages, then refreshing again, lets the form repaint the labels added so far
                // during this long synchronous load. DoEvents also processes user input, so the
                // form can react to clicks while the load is still running.
                TV.Refresh();
                Application.DoEvents();
                TV.Refresh();

                //8.Default Links
                ReadSTDefaultLink(DBConn);xTNS.Nodes.Add("ST Default Links");

                //****************   IDC
                TreeNode xTNI= TV.Nodes.Add("IDC");
                //1.IDC
                ReadItems_IDC(DBConn);xTNI.Nodes.Add("Items");
                
                //2.WF_Items
                ReadWFItem_IDC(DBConn); xTNI.Nodes.Add("WF-Items");
                
                 //****************  Resource
                TreeNode xTNR = TV.Nodes.Add("Resource");

                // The same repaint pause, placed after the Resource heading is added and before
                // its three reads.
                TV.Refresh();
                Application.DoEvents();
                
                //1.Resource
                ReadResource(DBConn); xTNR.Nodes.Add("Resource");
              
                //2.Resource Composition
                ReadResComp(DBConn); xTNR.Nodes.Add("Composition");

                //3.Transporter
                ResResTransporter(DBConn); xTNR.Nodes.Add("Transporter");
                
                //****************  
                TreeNode xTNM = TV.Nodes.Add("Misc");
                
                // Phases are read before phase details.
                ReadPhases(DBConn); xTNM.Nodes.Add("Phases");
                ReadPhaseDetails(DBConn); xTNM.Nodes.Add("Phase Details");

                //3.Processor
                ReadProcessor(DBConn); xTNM.Nodes.Add("Processors");
                // ReadProcLoc follows ReadProcessor, and both add their labels under Misc.
                ReadProcLoc(DBConn); xTNM.Nodes.Add("Locations");
                //5.Break CH
                ReadBreakCH(DBConn); xTNM.Nodes.Add("Break CH Defination");

                //6.Sub PropSet
                Read_Subsets(DBConn); xTNM.Nodes.Add("SubSets");

                //7.ColHeadCust
                ReadDEFormDef(DBConn); xTNM.Nodes.Add("DEFormDef");  

                ReadAutoGenNo(DBConn);xTNM.Nodes.Add("AutoGenNo");
                //9.Project Property
                ReadProjProp(DBConn);xTNM.Nodes.Add("Project Properties");
                // The only read step in the chain called without the connection; it runs right
                // after ReadProjProp.
                ReadCurrentProperty(); xTNM.Nodes.Add("Current Properties");
                
                //10.Strip Chart Properties
                ReadLineProp(DBConn);xTNM.Nodes.Add("Display Setup");

                //11.Date Ranges
                ReadDateRange(DBConn);xTNM.Nodes.Add("Date Range");

                //12.Property Selection
                ReadSelectionSets(DBConn);
                
                //*********** 
                //13.DWG Setup
                ReadDwgSetUp(DBConn);xTNM.Nodes.Add("Dwg Set Up");
                
                TV.Refresh();
                Application.DoEvents();

                //***********
                TreeNode xTND = TV.Nodes.Add("DPR");
                //1.TaskP
                ReadTaskP(DBConn);xTND.Nodes.Add("Data");

                //2.DPR
                ReadDPR(DBConn);xTND.Nodes.Add("Data");

                // Repaint after the two DPR reads and before UpDateRoadDPrKms.
                TV.Refresh();
                Application.DoEvents();
                
                // Runs after ReadTaskP and ReadDPR have returned and before the W_C reads; unlike
                // most steps it adds no tree label.
                UpDateRoadDPrKms(DBConn);
                
                //3.W_C LIN
                Read_WC_Lin(DBConn); xTND.Nodes.Add("WC_Lin");

                //4.W_C Non LIN
                Read_WC_NonLin(DBConn);xTND.Nodes.Add("WC_NonLin");

                TV.Refresh();
                Application.DoEvents();

                //******************  Res Tracking
                TreeNode xTNT = TV.Nodes.Add("Res-Tracking");
                //1.Res Tracking Form Def
                ReadRTDef36(DBConn);xTNT.Nodes.Add("Form Def 36");

                //2.Res Tracking Form Def 912
                ReadRTDef912(DBConn); xTNT.Nodes.Add("Form Def 912");

                //3.Res Tracking
                ReadResourceTracking(DBConn); xTNT.Nodes.Add("Data");
                // Called on ResTransfers directly, right after ReadResourceTracking has uploaded
                // the processed transfers, and it gets its own "RT-Update" label.
                ResTransfers.UpDateLeadDistTransResID(DBConn); xTNT.Nodes.Add("RT-Update");

                // Stock form definitions are read before stock data.
                ReadResStockFormDef(DBConn); xTNT.Nodes.Add("Stock Def");
                ReadResStock(DBConn); xTNT.Nodes.Add("Stock Data");
                
                //************** Monthly Plan
                TreeNode xTNO = TV.Nodes.Add("Monthly Plan");
                // The three monthly plan reads run in this order: work front items, then percent,
                // then week.
                Read_MoPlanWFItem(DBConn);xTNO.Nodes.Add("WF-Items");
                Read_MoPlanPercent(DBConn);xTNO.Nodes.Add("Percent");
                Read_MoPlanWeek(DBConn);xTNO.Nodes.Add("Week");

                //***********
                TreeNode xTNRep = TV.Nodes.Add("Reports");

                // Each report step adds its label on a separate line, right after its read
                // returns.
                ReadRepDef(DBConn);
                xTNRep.Nodes.Add("Report Defination");

                ReadCustRepDef(DBConn);
                xTNRep.Nodes.Add("Report Custom Defination");

                ReadRTRepDef(DBConn);
                xTNRep.Nodes.Add("RT Rep Def");
                
                ReadStripChartSettings(DBConn);
                xTNRep.Nodes.Add("Strip Chart Settings");

                ReadStripChartDef(DBConn);
                xTNRep.Nodes.Add("StripChart Defination");
                
                ReadDashBoardDefs(DBConn);
                xTNRep.Nodes.Add("Dash Board Defination");

                //**************************
                Read_ReadDCDef2(DBConn);

                //**************************
                Read_ReadLabTestDef(DBConn);

                //*************************
                ItemQuantitys.DL_All(DBConn);
                // Runs with the ItemQuantitys call before it, after every tree group has been
                // built and before FilterData.
                QtByLBDs.DL_All(DBConn);
                
                //**********************
                FilterData(DBConn);

                // These gCur defaults are set only after every step and FilterData have returned:
                // a range from 0 to 20000 as doubles, and "101" for WFID3.
                gCur.RDFrom = 0D; gCur.RDTo = 20000D;
                gCur.WFID3 = "101";

                // Reached only when no exception escaped; otherwise the outer catch ends the
                // method with no message at all.
                MessageBox.Show("Success...");
            }
            catch { }
        }
        /// <summary>
        /// Wraps FilterSTQuant in its own try, so an exception from it is swallowed here and
        /// LoadProject still goes on to set gCur and show the success message.
        /// </summary>
        public static void FilterData(SqlConnection DBConn)
        {
            try
            {
                FilterSTQuant(DBConn);
            }
            catch { }
        }

        //*****************  FilterSTQuant
        public static void FilterSTQuant(SqlConnection DBConn)
        {
            // Downloads all structure quantities, keeps the first record for each combination of
            // xWFID9, xItemId9Or12 and xStId9, and passes the kept records to StQuants.AddRange.
            // Example: for records A, B, C where A and C match in all three keys and B differs in
            // xStId9, xLst2 ends up as [A, B] and C is dropped. Each Exists call scans xLst2 from
            // the start, so the time taken grows with the square of the record count.
            try 
            {
                StQuants.DownLoad(DBConn);
                List<StQuant> xLst = StQuants.GetListAll();

                List<StQuant> xLst2 = new List<StQuant>();
                for (int i = 0; i < xLst.Count; i++)
                {
                    // A record counts as a duplicate only when all three fields match; a
                    // difference in any one of them keeps it.
                    if (!xLst2.Exists(p => p.xWFID9 == xLst[i].xWFID9 && p.xItemId9Or12 == xLst[i].xItemId9Or12 && p.xStId9 == xLst[i].xStId9))                                    
                    {
                        xLst2.Add(xLst[i]);
                    }
                }
                // An empty download gives an empty xLst2, which is passed on as it is.
                StQuants.AddRange(DBConn, xLst2);
            }
            catch { }
        }

        //************************* UpLoadRTDef36
        public static void UpLoadRTDef36(SqlConnection DBConn, List<List<String>> xData)
        {
            // Replaces the contents of dbo.PTM_RTFormDef36 with xData, one INSERT per inner list.
            // Each row must hold exactly 54 values in the column order of the INSERT, because SQL
            // Server rejects an INSERT whose value count differs from its column count. The first
            // error shows its message in a MessageBox and stops the loop, leaving only the rows
            // inserted after the delete.
            try
            {
                // The delete runs before any insert and is not undone if a later insert fails;
                // with an empty xData the table is simply left empty.
                CQSQL.ExeNonQuery(DBConn, "Delete From dbo.PTM_RTFormDef36", false);

                for (int j = 0; j < xData.Count; j++)
                {
                    StringBuilder stb0 = new StringBuilder();
                    List<String> xRow = xData[j];
                    for (int x = 0; x < xRow.Count; x++)
                    {
                        // Each value is wrapped in single quotes, with embedded quotes doubled and
                        // null turned into an empty string, so every column gets a string literal.
                        // Example: the row ["7", "it's", null] yields ",'7','it''s',''".
                        stb0.Append(",'" + (xRow[x] ?? "").Replace("'", "''") + "'");
                    }

                    // Substring(1) drops the leading comma added by the first value, turning
                    // ",'7','x'" into "'7','x'". An empty row leaves nothing to drop, so Substring
                    // throws and the catch ends the upload.
                    String xStr = "INSERT INTO dbo.PTM_RTFormDef36 (xId,xName,xProc1,xProc2,xProc3,xResID,xResComp,xQuantity,xItemID,xItemComp,xWFID9,xKmStr,xSTID,xTranResID,xTransQty,xProc11,xProc12,xProc13,xRemark,xSeqNo,xRate,xWBExtention,xVehicleNo,xSecQty,xSrcQty,xGrossWt,xTareWt,xODFrom,xODTo,xTimeFrom,xTimeTo,xBatchNo,xTime,xInvoiceNo,xRoyaltyNo,xChallanNo,xTicketNo,xL,xB,xD,xNo,xRemark1,xRemark2,xAutoCon,V1,V2,V3,V4,V5,V6,V7,V8,xUserId,xTimeStamp) VALUES (" 
                                                        + stb0.ToString().Substring(1) + ")";

                    CQSQL.ExeNonQuery(DBConn, xStr, false);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        //*************UpLoadRTDef912
        public static void UpLoadRTDef912(System.Data.SqlClient.SqlConnection DBConn, List<List<String>> xData)
        {
            // Runs the same delete-then-insert sequence for dbo.PTM_RTFormDef912, with 15 values
            // per row. Unlike UpLoadRTDef36, it swallows any error without a message, so a failed
            // upload can leave the table emptied or only partly filled, and the user sees nothing.
            try
            {
                CQSQL.ExeNonQuery(DBConn, "Delete From dbo.PTM_RTFormDef912", false);

                for (int j = 0; j < xData.Count; j++)
                {
                    StringBuilder stb0 = new StringBuilder();

                    List<String> xRow = xData[j];
                    for (int x = 0; x < xRow.Count; x++)
                    {
                        stb0.Append(",'" + (xRow[x] ?? "").Replace("'", "''") + "'");
                    }
                    // The 15 columns run from xID to xStyleSeqNo; an empty row makes Substring(1)
                    // throw, as in UpLoadRTDef36.
                    String xStr = "INSERT INTO dbo.PTM_RTFormDef912 (xID,xStyleName,xType,xItemID,xItemComp,xResID,xResComp,xProc1,xProc2,xProc3,xProc11,xProc12,xProc13,xRowSeqNo,xStyleSeqNo) VALUES("
                                   + stb0.ToString().Substring(1) + ")";

                    CQSQL.ExeNonQuery(DBConn, xStr,false);
                }
            }
            catch { }
        }
        
        //***********************  ReadResourceTracking
        public static void ReadResourceTracking(SqlConnection DBConn)
        {
            // Fetches transfer records and loads the tasks for the two phase codes. It then runs
            // ApplyMH and UpdateDPRID in that order, each returning a list that replaces xLst0,
            // and uploads the result through ResTransfers.UpLoad. UpdateDPRID receives the
            // combined task list of both phases.
            try
            {
                List<ResTransfer> xLst0 = GetResourceTracking(DBConn);

                // Both DL_Phase calls pass null as the first argument, and the second phase's
                // tasks are appended to the first phase's list.
                List<Task> xLstT = MultiTasks.DL_Phase(null, "102101"); // CouseWay
                xLstT.AddRange(MultiTasks.DL_Phase(null, "102102")); // Embankment

                // ApplyMH runs first, so UpdateDPRID works on the records as ApplyMH returned
                // them.
                xLst0 = ApplyMH(xLst0);
                xLst0 = UpdateDPRID(xLst0, xLstT);
                ResTransfers.UpLoad(DBConn, xLst0);
            }
            catch { }
        }
    }
}
