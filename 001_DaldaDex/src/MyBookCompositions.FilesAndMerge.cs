/*
 * These methods move resource composition rows between the shared static list mLst, a worksheet, a
 * tree view, CSV files and the database. Readers split each line on commas and turn resource names
 * into IDs with MyBookResS. They then replace or update matching mLst entries and finish with an
 * UpLoad variant. Writers collect the matching mLst rows into a StringBuilder and write them to a
 * file. Wastage is kept as a multiplier (1 + percent/100) and shown or written as a percent.
 * Merging folds a duplicate resource into a kept one across every version ID returned by
 * MBProjects.xGetList3.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;


namespace DaldaDex
{
    public partial class MyBookCompositions
    {
        /// <summary>
        /// Fills the active worksheet with the rows of one version where xResID is the child
        /// resource, one row per composition entry, showing the parent's name and unit. BeginUpdate
        /// is paired with EndUpdate in the finally block, so the sheet is released even when an
        /// exception is swallowed by the empty catch.
        /// </summary>
        public static void xPopWSResFactors(DevExpress.Spreadsheet.IWorkbook xWB, string xResID, string xVerID)
        {
            try
            {
                xWB.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                // Clearing the old used range stops rows from an earlier, longer list from staying
                // under the new data.
                WS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD"); DevExpress.Spreadsheet.Row Header = WS.Rows[0];
                Header.Style = xWB.Styles["BOLD"];
                // FreezeRows(0) keeps the header row in view while scrolling.
                WS.FreezeRows(0);          

                // Column 0 carries xxID so a row can be tied back to its entry, and it is hidden
                // further down.
                Header[0].Value ="xxID";               
                Header[1].Value ="C Comp";                
                Header[2].Value ="P Resource";                
                Header[3].Value ="Unit";               
                Header[4].Value ="P Comp";                
                Header[5].Value ="Quantity";
                Header[6].Value ="Coefficient";
                Header[7].Value ="Wastage (%)";
                // Cnt is the sheet row of the last data row written; 0 is the header, and it grows
                // only when a row is written.
                int Cnt = 0;
                List<CQBClasses.ResComposition> LR = mLst.FindAll(p => p.xVerID == xVerID && p.xCResID == xResID);
               
                for (int i = 0; i < LR.Count; i++)
                {
                    CQBClasses.Resource xr = new CQBClasses.Resource();
                    // Entries whose parent ID is not found by MyBookResS are skipped without
                    // leaving a blank row, because Cnt is not advanced for them.
                    if (MyBookResS.xGetByID(LR[i].xPResID, out xr ))
                    {
                        Cnt++;
                        DevExpress.Spreadsheet.Row Data = WS.Rows[Cnt];
                        Data[0].Value = LR[i].xxID.ToString();
                        Data[1].Value = LR[i].xCCompName;
                        Data[2].Value = xr.xName;
                        Data[3].Value = MyBookUnits.xGetNameFromID(xr.xUnitID);
                        Data[4].Value = LR[i].xPCompName;
                        Data[5].Value = LR[i].xQuantity;
                        Data[6].Value = LR[i].xMFCoeff;
                        // The stored multiplier is shown as a percent, for example 1.05 gives
                        // about 5, and 1 gives 0.
                        Data[7].Value = ((LR[i].xMFWastage - 1)*100 );
                    }
                 }

                WS.Columns[0].Visible = false;
                WS.Columns[1].Width = 300;
                WS.Columns[2].Width = 700;
                WS.Columns[3].Width = 200;
                WS.Columns[4].Width = 300;
                WS.Columns[5].Width = 250;
                WS.Columns[6].Width = 250;
                WS.Columns[7].Width = 300;

            }
            catch { }
            finally  {  xWB.EndUpdate();  }
        }


        //----------------------------------------------------------------------------------------------------------       

        public static bool xReadFromFile(SqlConnection DBConn, string xVerID,  string xFileName )
        {
            // Loads composition rows from a CSV file: parent name, parent composition, child name,
            // child composition, quantity, coefficient, wastage percent, remark. Every bad name or
            // self-reference is gathered in GVar.ErrorLog. If any error is found, the log is shown
            // and false is returned with mLst left as it was. Otherwise each parent and
            // composition group named in the file replaces its rows in mLst, and the version is
            // uploaded and read back. A missing file returns true after its message.
            string xLine;
            int xCnt = 1;
            try
            {
                // The log is cleared first so that only this file's problems decide the outcome
                // and fill the dialog.
                CQBClasses.GVar.ErrorLog.Clear();
                if (!File.Exists(xFileName))
                {
                    MessageBox.Show("File Not Found In" + Environment.NewLine + xFileName, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
                using System.IO.StreamReader SR = new StreamReader(xFileName);
                xLine = "";
                // The first line is the header and is read only to skip it.
                xLine = SR.ReadLine();
                List<CQBClasses.ResComposition> xLst = new List<CQBClasses.ResComposition>();
                do
                {
                    xCnt++;   ///// count or line number
                    double xQuantity=0;
                    double xMFCoeff = 1;
                    double xMFWastage = 0;
                    string xxRemark = "";
                   
                    xLine = SR.ReadLine();

                    if (xLine == null)
                    {
                        break;
                    }

                    // Fields are split on every comma with no quoting, so a comma inside a name or
                    // remark shifts all later columns.
                    string[] xToken = xLine.Split(',');
                   
                    // Lines with fewer than eight fields are passed over with no log entry, and
                    // fields after the eighth are ignored.
                    if (xToken.Count() > 7)
                    {
                        ///  THis is to add record to file and check here error
                        if (!MyBookResS.xGetIDFromName(xToken[0] , out string xPResID ))
                        {
                            // Reading carries on after a failed lookup so that all errors are
                            // collected; any logged error blocks the whole file further down.
                            CQBClasses.GVar.ErrorLog.Add("Line No :" + xCnt.ToString() + " , Invalid Parent Resource : "  + xToken[0]  ); 
                        }
                        string xPCompName = xToken[1];
                        
                        if (!MyBookResS.xGetIDFromName(xToken[2], out string xCResID  ))
                        {
                            CQBClasses.GVar.ErrorLog.Add("Line No :" + xCnt.ToString() + " , Invalid Child Resource : " + xToken[2]);
                        }
                        string xCCompName = xToken[3]; 
                        
                        // The value "Comp" in the child composition column is stored as "Direct".
                        if (xCCompName == "Comp")
                        {
                            xCCompName = "Direct";
                        }
                        ///check same parent - child resID
                        if (xPResID == xCResID)
                        {
                            // A line whose parent and child resolve to the same ID is logged,
                            // since a resource may not contain itself.
                            CQBClasses.GVar.ErrorLog.Add("Line No :" + xCnt.ToString() + " , Same Parent - Child Resource ");
                        }
                        // Double.TryParse writes 0 to its out argument when parsing fails, so a
                        // bad number becomes 0, not the defaults set above.
                        Double.TryParse(xToken[4], out xQuantity);
                        Double.TryParse(xToken[5], out xMFCoeff);
                        Double.TryParse(xToken[6],out xMFWastage);
                       
                        // A remark that is empty or only spaces is stored as "-".
                        xxRemark = xToken[7];
                        if (xxRemark.Trim() == "")
                        {
                            xxRemark = "-";
                        }
                        CQBClasses.ResComposition xR = new CQBClasses.ResComposition();
                        xR.xPResID = xPResID;
                        xR.xPCompName = xPCompName;
                        xR.xCResID = xCResID;
                        xR.xCCompName = xCCompName;
                        xR.xQuantity = xQuantity;
                        xR.xMFCoeff = xMFCoeff;
                        // The percent from the file becomes a multiplier, for example 5 gives 1.05
                        // and 0 gives 1.
                        xR.xMFWastage =  1 + (xMFWastage / 100);
                        xR.xRemark = xxRemark;
                        xR.xSeqNo = xGetNewSeqNo(xVerID, xPResID);
                        xR.xVerID = xVerID;
                        xLst.Add(xR);
                    }
                } while (xLine != null);

                // The file is applied all or nothing: one logged error returns false before mLst
                // is touched.
                if (CQBClasses.GVar.ErrorLog.Count > 0)
                {
                    frmShowErrorLog xFr = new frmShowErrorLog();
                    xFr.ShowDialog();
                    xFr.Dispose();
                    return false;
                }

                // Parent IDs are not made distinct here, so a parent is handled once per file
                // line. Later passes remove and re-add the same objects with the same xxID values,
                // so the result is unchanged.
                List<string> xLstPRes = xLst.Select(p => p.xPResID).ToList(); ;

                for (int j = 0; j < xLstPRes.Count; j++)
                {
                    List<string> xLstPComp = xLst.FindAll(p =>   p.xPResID == xLstPRes[j]).Select(p => p.xPCompName).Distinct().ToList();
                    for (int  i = 0; i < xLstPComp.Count; i++)
                    {
                        //Create New Composition ID
                        List<CQBClasses.ResComposition> xLR = new List<ResComposition>() ;

                        xLR = xLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xLstPRes[j]  && p.xPCompName == xLstPComp[i]);                        
                        for (int k = 0; k < xLR.Count; k++)
                        {
                            ResComposition xx = xLR[k];
                            // xxID is numbered from 101 within each parent and composition group
                            // in file order, so three rows get "101", "102" and "103". The numbers
                            // repeat across groups.
                            int N = 101 + k;
                            xx.xxID = N.ToString();
                        }


                        // Rows of this group in mLst that are absent from the file are dropped.
                        // Groups the file does not name are left alone.
                        mLst.RemoveAll(p => p.xVerID == xVerID && p.xPCompName == xLstPComp[i] && p.xPResID == xLstPRes[j]);
                        mLst.AddRange(xLR);
                    }
                }

                // After the upload, DownLoad reloads the version so mLst matches what the database
                // holds.
                UpLoad (DBConn);
                DownLoad(DBConn, xVerID);
                return true;
            }
            catch
            {
                // An exception after the merge loop has begun can leave mLst partly changed
                // without an upload.
                return false;
            }
        }
        /// <summary>
        /// Writes every row of a version to a CSV file in the column order that xReadFromFile
        /// expects, so the file can be edited and read back. Rows are sorted by parent composition
        /// name, and OrderBy keeps mLst order within equal names. Wastage is rounded to three
        /// decimals, so a multiplier of 1.0525 is written as 5.25. Errors are shown in a message
        /// box.
        /// </summary>
        public static void xWriteAllToFile(string xFileName, string xVerID  )
        {
            try
            {
          
                List<ResComposition > LRR = mLst.FindAll(p => p.xVerID == xVerID).OrderBy(p=>p.xPCompName ).ToList(); ;

                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }
                System.Text.StringBuilder myStringBuilder = new System.Text.StringBuilder();
                // The header is only a label; readers skip the first line without parsing it.
                myStringBuilder.AppendLine("PResource ,PComposition,CResource,CComposition,Quantity,Coeff,Wastage,Remark");
                for (int i = 0; i < LRR.Count ; i++)
                {
                    double xWas = Math.Round((100*(LRR[i].xMFWastage - 1)),3)  ;
                    // Resource IDs are written as names because xReadFromFile turns names back
                    // into IDs with xGetIDFromName.
                    string st = MyBookResS.xGetNameFromID(LRR[i].xPResID) + "," + LRR[i].xPCompName + "," +
                                MyBookResS.xGetNameFromID(LRR[i].xCResID) + "," + LRR[i].xCCompName + "," + LRR[i].xQuantity.ToString() + 
                                "," + LRR[i].xMFCoeff.ToString() + "," + xWas.ToString() + "," + LRR[i].xRemark;
                    myStringBuilder.AppendLine(st);
                }

                System.IO.StreamWriter SW = new StreamWriter(xFileName);
                SW.Write(myStringBuilder);
                SW.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //-----------------------------       For All compositions with factors

        public static void xWriteFileAllForFactor(string xVerID,  bool xOpen = true)
        {
            // Writes every row of a version to a new CSV file under GVar.Path.Drive plus
            // "MyBook\\", grouped by parent and then by parent composition, and can open the file
            // with its associated program. The seven columns match what xReadFileForFactorAll
            // reads, and there is no remark column. The yyyyMMddHHmmss stamp means two calls
            // within the same second target the same name, and the later one replaces the file.
            try
            {
                string xFile;
                xFile = CQBClasses.GVar.Path.Drive + "MyBook\\" + "-MyBookCompFactors-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                List<CQBClasses.ResComposition> LCR = mLst.FindAll(p => (p.xVerID == xVerID )).ToList();
                if (File.Exists(xFile ))

                {
                    File.Delete (xFile );
                }
                System.Text.StringBuilder myStringBuilder = new System.Text.StringBuilder();
                myStringBuilder.AppendLine("PResource,CompName,CResource,CCompName,Quantity,Coefficient,Wastage");
                // Parents come in first-seen order, and within each parent, compositions come in
                // first-seen order, so each group's rows are written together.
                List <string> xLstPRes  = LCR.Select (p=>p.xPResID ).Distinct().ToList ();    
                for (int j = 0; j < xLstPRes .Count ; j++)
                {
                    string xResName = MyBookResS.xGetNameFromID(xLstPRes[j]);
                    List<CQBClasses.ResComposition> LCP = LCR.FindAll(p => (p.xPResID  == xLstPRes[j]));
                    List<string> xLstPComp = LCP.Select(p => p.xPCompName).Distinct().ToList();
                    for (int k = 0; k < xLstPComp.Count; k++)
                    {
                        List<CQBClasses.ResComposition> LPC = LCP.FindAll(p => p.xPCompName == xLstPComp[k]);
                        for (int i = 0; i < LPC.Count; i++)
                        {
                            // Unlike xWriteAllToFile, the percent is not rounded here.
                            double xWas = (LPC[i].xMFWastage - 1) * 100;
                            string st = xResName + "," + xLstPComp[k] + "," + MyBookResS.xGetNameFromID(LPC[i].xCResID) + "," + LPC[i].xCCompName + "," + LPC[i].xQuantity.ToString() + "," +
                                        LPC[i].xMFCoeff.ToString() + "," + xWas.ToString();
                            myStringBuilder.AppendLine(st);

                        }
                    }
                }
               
                System.IO.StreamWriter SW = new StreamWriter(xFile );
                SW.Write(myStringBuilder);
                SW.Close();

                if (xOpen)
                {
                    // UseShellExecute set to true lets the operating system open the .csv with the
                    // program registered for it, not run it as an executable.
                    System.Diagnostics.Process.Start(new ProcessStartInfo(xFile) { UseShellExecute = true });
                }
            }
            catch { }
        }
        /// <summary>
        /// Updates the quantity, coefficient and wastage of existing rows from a file written by
        /// xWriteFileAllForFactor. It adds no rows, and a line with no matching row changes
        /// nothing. The first invalid line stops the read with false. Rows already updated by then
        /// stay changed in mLst but are not uploaded. On success the whole version is uploaded.
        /// </summary>
        public static bool xReadFileForFactorAll(SqlConnection DBConn,  string xFileName, string xVerID)
        {
            string xLine;
            // This counts data lines from 1, so reported numbers are one less than the line in the
            // file, which has a header.
            int xCnt = 0;
            try
            {
                if (!File.Exists(xFileName))
                {
                    MessageBox.Show("File Not Found In" + Environment.NewLine + xFileName, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
                using System.IO.StreamReader SR = new StreamReader(xFileName);
                xLine = "";
                string xPResID ="-";
                string xCResID="-";
                string xCompName = "Default";
                string xCCompName = "Direct";
              
                string[] xToken;
                double xQty;
                double xCoef;
                double xWas;
                string xResName="-";
                xLine = SR.ReadLine();
                do
                {
                    xCnt++;   // count or line number
                    xLine = SR.ReadLine();
                    if (xLine == null)
                    {
                        break;
                    }

                    xToken = xLine.Split(',');                    
                    // A line shorter than seven characters ends the whole read with false.
                    if (xLine.Length < 7)
                    {
                        return false;
                    }
                    xResName = xToken[0].Trim ();
                    if (!MyBookResS.xGetIDFromName (xResName ,out xPResID ))
                    {
                        MessageBox.Show("Invalid Parent Resource : " + xResName + " , LineNo : " + xCnt.ToString());
                        return false;
                    }
                    xCompName = xToken[1].Trim ();
                    // The parent composition must pass xPCompNameExist for this parent, and
                    // otherwise the read stops with a message.
                    if (!xPCompNameExist(xCompName, xPResID))
                    {
                        MessageBox.Show("Invalid Parent Composition Name : "  + xCompName + " , LineNo : " + xCnt.ToString());
                        return false;
                    }

                    xResName = xToken[2].Trim();
                    if (!MyBookResS.xGetIDFromName(xResName , out xCResID ))
                    {
                        MessageBox.Show("Invalid Child Resource : " + xResName  + " , LineNo : " + xCnt.ToString());
                        return false;
                    }
                    // The child composition is used as written, with no "Comp" mapping. The writer
                    // outputs the stored name, so an unedited file still matches.
                    xCCompName = xToken[3].Trim();

                    // Any field that does not parse as a number stops the read with false and
                    // shows no message.
                    if (!Double.TryParse (xToken[4].Trim() , out xQty))
                    {
                        return false;
                    }
                    if (!Double.TryParse(xToken[5].Trim() , out xCoef))
                    {
                        return false;
                    }
                    if (!Double.TryParse(xToken[6].Trim() , out xWas))
                    {
                        return false;
                    }
                    // The key is version, parent, parent composition, child and child composition,
                    // and only the first match is updated.
                    int xIndex = mLst.FindIndex(p => p.xVerID == xVerID && p.xPResID == xPResID && p.xPCompName == xCompName  && p.xCCompName == xCCompName && p.xCResID == xCResID);
                    if (xIndex > -1)
                    {
                        mLst[xIndex].xQuantity = xQty;
                        mLst[xIndex].xMFCoeff = xCoef;
                        // The percent is stored as a multiplier: 2.5 becomes 1.025.
                        mLst[xIndex].xMFWastage = 1 + (xWas / 100);                      
                    }                    
                } while (xLine != null);
                UpLoadByVerID(DBConn, xVerID);                              
                return true;
            }
            catch
            {
                return false ;
            }
        }

        //---------------------------For Composition By Parent Resource with factors
        public static bool xReadFileForFactor(SqlConnection DBConn, string xFileName, string xResID, string xVerID)
        {
            // Updates existing rows where xResID is the child, from a file written by
            // xWriteFileForFactor. The columns are parent name, parent composition, child
            // composition, quantity, coefficient and wastage. Lines with an unknown parent or
            // composition are skipped quietly, not treated as errors. Each parent that had a row
            // changed is uploaded once at the end. A missing file returns true.
            try
            {
                if (!File.Exists(xFileName))
                {
                    MessageBox.Show("File Not Found In" + Environment.NewLine + xFileName, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
                using System.IO.StreamReader SR = new StreamReader(xFileName);
                string xLine;

                xLine = "";
                string xPResID = "-";
                string xCompName = "Default";
                string xCCompName = "Direct";
                string[] xToken;

                double xQty;
                double xCoef;
                double xMFWastage;
                List<string> xLstPResUpd = new List<string>();

                xLine = SR.ReadLine();
                do
                {
                    xLine = SR.ReadLine();
                    if (xLine == null)
                    {
                        break;
                    }

                    xToken = xLine.Split(',');
                    // A line shorter than six characters ends the read with false. Earlier updates
                    // stay in mLst and are not uploaded.
                    if (xLine.Length < 6)
                    {
                        return false;
                    }
                   
                    if (MyBookResS.xGetIDFromName(xToken[0].Trim(), out xPResID))
                    {
                        xCompName = xToken[1].Trim();
                        if (xPCompNameExist(xCompName, xPResID))
                        {
                            xCCompName = xToken[2].Trim();
                            // "Comp" is read as "Direct", as in xReadFromFile.
                            if (xCCompName == "Comp")
                            {
                                xCCompName = "Direct";
                            }
                            // Unparsed numbers become 0, because TryParse sets its out value to 0
                            // on failure.
                            Double.TryParse(xToken[3].Trim(), out xQty);
                            Double.TryParse(xToken[4].Trim(), out xCoef);
                            Double.TryParse(xToken[5].Trim(), out xMFWastage);
                            // The child is always the xResID argument, so the file can only change
                            // rows of that one child.
                            int xIndex = mLst.FindIndex(p => p.xVerID == xVerID && p.xPResID == xPResID && p.xPCompName == xCompName && p.xCCompName == xCCompName && p.xCResID == xResID);
                            if (xIndex != -1)
                            {
                                mLst[xIndex].xQuantity = xQty;
                                mLst[xIndex].xMFCoeff = xCoef;
                                // A percent of 10 becomes a multiplier of 1.1.
                                xMFWastage = 1 + (xMFWastage / 100);
                                mLst[xIndex].xMFWastage = xMFWastage;
                                // Each parent is kept only once, so UpLoadByParent runs once per
                                // parent however many rows changed.
                                if (!xLstPResUpd.Contains(xPResID))
                                {
                                    xLstPResUpd.Add(xPResID);
                                }
                            }
                        }
                    }
                } while (xLine != null);
                // Every parent that had a row updated from the file is uploaded.
                foreach (string xUpdResID in xLstPResUpd)
                {
                    UpLoadByParent(DBConn, xVerID, xUpdResID);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the rows of a version where xResID is the child to a timestamped CSV file named
        /// after that resource, and can open it. The six columns match what xReadFileForFactor
        /// reads. The child column is left out because the reader takes the child from its xResID
        /// argument.
        /// </summary>
        public static void xWriteFileForFactor(string xResID, string xVerID, bool xOpen = true)
        {
            try
            {
                string xFile;
                xFile = CQBClasses.GVar.Path.Drive + "MyBook\\" + MyBookResS.xGetNameFromID(xResID) + " - Factors-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                List<CQBClasses.ResComposition> LCR = mLst.FindAll(p => (p.xVerID == xVerID && p.xCResID == xResID));
                if (File.Exists(xFile))
                {
                    File.Delete(xFile);
                }
                System.Text.StringBuilder myStringBuilder = new System.Text.StringBuilder();
                // The "x" prefixes do no harm, because readers skip this first line.
                myStringBuilder.AppendLine("xPResource,xCompName,xCCompName,xQuantity,xCoefficient,xWastage");

                for (int i = 0; i < LCR.Count; i++)
                {
                    double xWas = (LCR[i].xMFWastage - 1) * 100;
                    string st = MyBookResS.xGetNameFromID(LCR[i].xPResID) + "," + LCR[i].xPCompName + "," + LCR[i].xCCompName + "," + LCR[i].xQuantity.ToString() + "," + LCR[i].xMFCoeff.ToString() + "," + xWas.ToString();
                    myStringBuilder.AppendLine(st);
                }
                System.IO.StreamWriter SW = new StreamWriter(xFile);
                SW.Write(myStringBuilder);
                SW.Close();

                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo(xFile) { UseShellExecute = true });
                }
            }
            catch { }
        }



        /// <summary>
        /// Adds a composition name node to the tree only; mLst is not changed. A selected level-2
        /// node gets the new child, and a deeper node passes the child to its parent. If a sibling
        /// already has the same text, ignoring case, that node is selected instead. Nothing happens
        /// when the selection is above level 2.
        /// </summary>
        public static void xNewCompNameClick(TreeView TV, string xName)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level  < 2)
                {
                    return;
                }
                TreeNode xTN = new TreeNode();
                if (TV.SelectedNode.Level == 2)
                {
                    xTN = TV.SelectedNode;
                }
                else 
                {
                    xTN = TV.SelectedNode.Parent;
                }
                for (int i = 0; i < xTN.Nodes.Count; i++)
                {
                    if (xName.ToLower() == xTN.Nodes[i].Text.ToLower())
                    {
                        TV.SelectedNode = xTN.Nodes[i];
                        return;
                    }
                }
                // The node's Name is set to the composition name, as xNewByCopyCompNameClick
                // expects when it reads SelectedNode.Name.
                TreeNode xRR = xTN.Nodes.Add(xName);
                xRR.Name = xName;
                TV.SelectedNode = xRR;
            }
            catch { }
        }
        /// <summary>
        /// Copies the composition picked in the tree (level 3 or deeper) to a new name under the
        /// same parent. The selected node's Name is the source composition, and its parent's Name
        /// is the parent resource ID. The copy is refused if the target name already exists for
        /// that parent and version, ignoring case. Only after the copy is a node added and
        /// selected.
        /// </summary>
        public static void xNewByCopyCompNameClick(SqlConnection DBConn,  string xVerID, string xToCompName, TreeView TV)
        {
            string xPResID;
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level < 3)
                {
                    return;
                }
                string xFromCompName = TV.SelectedNode.Name;
                xPResID = TV.SelectedNode.Parent.Name;
                TreeNode xTN = TV.SelectedNode.Parent;
                
                // Only whether any row exists matters here; the ordering does not change the
                // result.
                if (mLst.FindAll(p => p.xVerID == xVerID  && p.xPCompName.ToLower() == xToCompName.ToLower() && p.xPResID == xPResID).OrderBy(p => p.xSeqNo).ToList().Count > 0)
                {
                    MessageBox.Show("Composition Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                xCopyComp(DBConn, xVerID, xPResID, xFromCompName, xToCompName);
                TreeNode xRR = xTN.Nodes.Add(xToCompName);
                xRR.Name = xToCompName;
                TV.SelectedNode = xRR;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Copies every row of one parent composition, matched ignoring case, in xSeqNo order under
        /// a new composition name. Each copy keeps its xxID and values but gets a sequence number
        /// from xGetNewSeqNo. LCom is a separate list, so adding to mLst inside the loop does not
        /// change what is iterated. Only the new composition is uploaded.
        /// </summary>
        public static void xCopyComp(SqlConnection DBConn, string xVerID, string xPResID ,string xFromCompName, string xToCompName)
        {
            try
            {
                List<CQBClasses.ResComposition> LCom = mLst.FindAll(p => p.xVerID ==  xVerID  && p.xPCompName.ToLower() == xFromCompName.ToLower() && p.xPResID == xPResID).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < LCom.Count; i++)
                {
                    int xNo = xGetNewSeqNo(xVerID, xPResID);                 
                    mLst.Add (new ResComposition(xVerID, LCom[i].xxID, xPResID, xToCompName, LCom[i].xCResID, LCom[i].xCCompName, LCom[i].xQuantity, LCom[i].xMFCoeff, LCom[i].xMFWastage, LCom[i].xRemark, xNo));
                }
                UpLoadByParent(DBConn, xVerID, xPResID, xToCompName );
            }
            catch { }
        }

        /// <summary>
        /// Merges the duplicates checked in TVResDup into the resource selected at level 2 of
        /// TVRes. For each version ID, parent rows are moved, then child references are repointed.
        /// The merge is recorded, and the duplicate resource is deleted. Repeated children under
        /// the kept resource are then removed, and resources are uploaded before compositions.
        /// Returns false when the selection is not at level 2 or an exception occurs.
        /// </summary>
        public static bool xMerge(SqlConnection DBConn, TreeView TVRes, TreeView TVResDup, out string xSelID)
        {
            xSelID = "";   
            try
            {
                List<string> LProject = MBProjects.xGetList3().Select(p => p.xID).ToList(); ;
                if (TVRes.SelectedNode == null || TVRes.SelectedNode.Level !=2)
                {                    
                    return false;
                }
                string xResID = TVRes.SelectedNode.Name;
                string xResName = TVRes.SelectedNode.Text.Trim();
                // Only third-level nodes of TVResDup are checked, and each node's Name is a
                // resource ID. A checked node equal to the kept resource is skipped.
                foreach (TreeNode MainNode in TVResDup.Nodes)            
                {
                    foreach (TreeNode Node in MainNode.Nodes)
                    {
                        foreach (TreeNode xTN in Node.Nodes)
                        {
                            if (xTN.Checked && xResID != xTN.Name )
                            {
                                for (int i = 0; i < LProject.Count; i++)
                                {
                                    xMergeParent(LProject[i], xResID, xTN.Name);
                                    xMergeChild(LProject[i], xResID, xTN.Name);
                                }
                                string xResIDDup = xTN.Name;
                                string xResNameDup = xTN.Text.Trim();
                                MyBookResMerges.xAdd(xResID, xResIDDup, xResName, xResNameDup);
                                MyBookResS.DeleteSingle(xTN.Name);
                                // xSelID ends as the ID of the last duplicate merged, or "" if
                                // none was.
                                xSelID = xResIDDup;
                            }
                        }
                    }
                }
                ///   remove all duplicates in composition under the main resource

                for (int i = 0; i < LProject.Count; i++)
                {
                    // Repointing children can leave the kept resource listed twice under one
                    // parent composition, so this pass runs once all duplicates are handled.
                    xRemoveDupChild(LProject[i], xResID);
                }
                MyBookResS.UpLoadAll(DBConn);
                UpLoad(DBConn);
                return true;
            }
            catch
            {
                
                return false;
            }
        }
        /// <summary>
        /// Moves the compositions the old resource has as a parent onto the new resource within one
        /// version. Only composition names the new resource lacks are copied over. For example, if
        /// the new resource has "Default" and the old one has "Default" and "Alt", only the "Alt"
        /// rows move and the old "Default" rows are discarded.
        /// </summary>
        public static void xMergeParent(string xVerID, string xNewResID, string xOldResID )
        {
            try
            {
                // A version with no rows at all is left alone.
                if (mLst.FindAll(p => p.xVerID == xVerID ).Count== 0)
                {
                    return;
                }
                List<string> xLstNewDistComp = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xNewResID).Select(p => p.xPCompName).Distinct().ToList();
                List<string> xLstOldDistComp = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xOldResID).Select(p => p.xPCompName).Distinct().ToList();
                string xCompName;
                List<CQBClasses.ResComposition> xLR = new List<ResComposition>();
                for (int i = 0; i < xLstOldDistComp.Count; i++)
                {
                    if (!xLstNewDistComp.Contains(xLstOldDistComp[i]))
                    {
                        xCompName = xLstOldDistComp[i];
                        List<CQBClasses.ResComposition> xLS = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xOldResID && p.xPCompName == xCompName);
                        for (int j = 0; j < xLS.Count; j++)
                        {                            
                            xLR.Add (new ResComposition( xLS[j], xNewResID, xLS[j].xCResID));
                        }
                    }
                }
                // Every old-parent row is removed only after the copies are gathered, including
                // rows whose names clashed and were not copied.
                mLst.RemoveAll(p => p.xVerID == xVerID && p.xPResID == xOldResID);
                mLst.AddRange(xLR);
            }
            catch { }
        }
        /// <summary>
        /// Points every row that uses the duplicate as a child at the kept resource. The objects in
        /// mLst are changed in place, since FindAll returns the same object references.
        /// </summary>
        public static void xMergeChild(string xVerID, string xResID, string xResIDDup)
        {
            try
            {
                List<CQBClasses.ResComposition> xLR = mLst.FindAll(p => p.xVerID == xVerID && p.xCResID == xResIDDup);
                for (int i = 0; i < xLR.Count ; i++)                
                {
                    xLR[i].xCResID = xResID;                    
                }
            }
            catch { }
        }
    }
}
