/*
 * Keeps a static in-memory cache of composition rows and edits it. Each row links a parent
 * resource and parent composition name to a child resource within a version. The sequence methods
 * renumber the rows of one parent composition, then write either that group (UpLoadByParent) or
 * the whole cache (UpLoad) to the database. The checks only read the cache, and duplicate removal
 * changes the cache without uploading. Every method swallows its exceptions, so callers get false
 * or nothing instead of an error.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class MyBookCompositions
    {
        /// <summary>
        /// Shared by every method here. The lists built with FindAll hold the same row objects, so
        /// setting xSeqNo or xCCompName on them edits the cache directly.
        /// </summary>
        static List<ResComposition> mLst = new List<ResComposition>();
        /// <summary>
        /// For one version and child resource, groups the matching rows by parent resource and
        /// parent composition name. It sorts each group by child composition name, keeps the first
        /// row and drops the rest from mLst.
        /// </summary>
        public static void xRemoveDupChild(string xVerID,string xResID)
        {
            try
            {
                List<ResComposition> xLst = mLst.FindAll(p => p.xVerID == xVerID && p.xCResID == xResID);
                List<string> xLstPRes = xLst.Select(p => p.xPResID).Distinct().ToList();
                int i;
                for (i = 0; i<xLstPRes.Count;i++)
                {
                    List<string> xLstDistPCompNames = (xLst.FindAll(p => p.xPResID == xLstPRes[i])).Select(p => p.xPCompName).Distinct().ToList();
                    int j;
                    for(j =0;j<xLstDistPCompNames.Count;j++)
                    {
                        List<ResComposition> xxLstRC = xLst.FindAll(p => p.xPResID == xLstPRes[i] && p.xPCompName == xLstDistPCompNames[j]);
                        xxLstRC = xxLstRC.OrderBy(p => p.xCCompName).ToList();
                        int k;
                        // Every row in xLst already has xCResID equal to xResID, so each
                        // comparison matches. After a removal k is stepped back, so the loop
                        // revisits the same index. Example: rows sorted as "A", "B", "C" leave
                        // only "A".
                        for (k=1;k< xxLstRC.Count; k++)
                        {
                            if(xxLstRC[k].xCResID == xxLstRC[k-1].xCResID)
                            {
                                ResComposition xxRemoved = xxLstRC[k];
                                xxLstRC.RemoveAt(k);
                                int xxi = k;
                                k = xxi - 1;
                                // The cache row removed is the exact object dropped above.
                                int xxxi = mLst.IndexOf(xxRemoved);
                                if(xxxi == -1)
                                {
                                    MessageBox.Show("Abc");
                                }
                                else
                                {
                                    mLst.RemoveAt(xxxi);
                                }                                    
                            }
                        }
                    }
                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// Swaps the row whose xxID equals xID with its neighbour in one parent composition, upward
        /// when MoveUp is true, and uploads that group. Returns false when the group has fewer than
        /// two rows, the row is already at the edge, or an error occurs.
        /// </summary>
        public static bool xUpOrDown(SqlConnection DBConn, string xVerID,string xPResID,string xPComp,string xID,bool MoveUp)
        {
            try
            {
                List<ResComposition> xLstSelComp = new List<ResComposition>();
                xLstSelComp =(mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xPResID && p.xPCompName == xPComp)).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                
                if(xLstSelComp.Count <2)
                {
                    return false;
                }
                // Renumbers the group 0..n-1 in its current order first, so the swap works on
                // contiguous values even if the stored numbers had gaps.
                for(int i=0;i<xLstSelComp.Count;i++)
                {
                    xLstSelComp[i].xSeqNo = i;
                }
                // Reversing lets one loop serve both directions, because the previous row in the
                // reversed list is the next row down. Example: A, B, C at 0, 1, 2; moving B down
                // reverses them to C, B, A, and the swap gives B 2 and C 1.
                if(!MoveUp)
                {
                    xLstSelComp.Reverse();
                }
                if(xLstSelComp[0].xxID == xID)
                {
                    return false;
                }
                // If no row has this xID, nothing is swapped, but the renumbered group is still
                // written back and true is returned.
                for(int i=1;i<xLstSelComp.Count;i++)
                {
                    if(xLstSelComp[i].xxID == xID)
                    {
                        int SeqNo;
                        SeqNo = xLstSelComp[i].xSeqNo;                        
                        xLstSelComp[i].xSeqNo = xLstSelComp[i - 1].xSeqNo;
                        xLstSelComp[i - 1].xSeqNo = SeqNo;
                        break;
                    }
                }
             

                // Removes the group and appends the same objects back, so the group moves to the
                // end of mLst. Order within the group comes from xSeqNo, not list position.
                mLst.RemoveAll(p => p.xVerID == xVerID && p.xPResID == xPResID && p.xPCompName == xPComp);
                mLst.AddRange(xLstSelComp);
                UpLoadByParent(DBConn, xVerID, xPResID, xPComp);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Renumbers xSeqNo as 0..n-1 within each version, parent resource and parent composition,
        /// keeping the existing relative order, then uploads the whole cache. Example: 3, 7, 10
        /// become 0, 1, 2. An exception before UpLoad means nothing is written.
        /// </summary>
        public static void ReOrderSeqNo(SqlConnection DBConn)
        {
            try
            {
                List<string> xLstVerID = mLst.Select(p => p.xVerID).Distinct().ToList();
                for(int i=0;i<xLstVerID.Count;i++)
                {
                    List<ResComposition> xLstVerResComp = mLst.FindAll(p => p.xVerID == xLstVerID[i]);
                    List<string> xLstPResID = xLstVerResComp.Select(p => p.xPResID).Distinct().ToList();
                    for (int j=0;j<xLstPResID.Count;j++)
                    {
                        List<ResComposition> xLstPResComp = xLstVerResComp.FindAll(p => p.xPResID == xLstPResID[j]);
                        List<string> xLstDistComp = xLstPResComp.Select(p => p.xPCompName).Distinct().ToList();
                        for(int k=0;k<xLstDistComp.Count;k++)
                        {
                            List<ResComposition> xLstDistCompRes = (from p in xLstPResComp where p.xPCompName == xLstDistComp[k] orderby p.xSeqNo select p).ToList();
                            for(int m =0;m<xLstDistCompRes.Count;m++)
                            {
                                xLstDistCompRes[m].xSeqNo = m;
                            }
                        }
                    }
                }
                UpLoad(DBConn);
                return;
            }
            catch
            { }
        }

        /// <summary>
        /// True when the resource is the parent of at least one row in this version, meaning it has
        /// child components.
        /// </summary>
        public static bool xIsRateCalc(string xVerID, string xResID)
        {
            try
            {
                List<ResComposition> xLstDistRes = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xResID);
                if (xLstDistRes.Count > 0)
                {
                    return true;
                }
                else { return false; };

            }
            catch { return false; };
        }
        /// <summary>
        /// "Direct" is accepted without a lookup, but only with that exact casing. Other names are
        /// compared case-insensitively against the parent composition names of this parent resource
        /// in every version. A null name met during the search throws, so the method returns false.
        /// </summary>
        public static bool xPCompNameExist(string xCompName, string xPResID)
        {
            try
            {
                if (xCompName =="Direct")
                {
                    return true;
                }
                return mLst.Exists(p => p.xPCompName.ToLower() == xCompName.ToLower() && p.xPResID == xPResID);
            }
            catch
            {
                return false;
            }
        }
     
        /// <summary>
        /// Applies child composition names edited in a worksheet to one parent composition, then
        /// uploads that group.
        /// </summary>
        public static bool xSaveRevComp(SqlConnection DBConn, string xVerID, string xPResID, string xPComp, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                List<ResComposition> xLstRes = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xPResID && p.xPCompName == xPComp);
                int xLastRow = xWS.GetUsedRange().BottomRowIndex;
                // Row 0 is skipped, so data runs from row 1 to the last used row. Column 2 holds
                // the child resource ID and column 5 the new child composition name.
                for (int i = 1; i <= xLastRow; i++)
                {
                    string xCResID = Convert.ToString(xWS.Rows[i][2].Value);
                    List<ResComposition> xxLstRes = xLstRes.FindAll(p => p.xCResID == xCResID);
                    // A child listed more than once cannot be matched to a single row, so the
                    // method stops. Rows handled before it are already changed in the cache but
                    // not uploaded.
                    if (xxLstRes.Count > 1)
                    {
                        MessageBox.Show("Cannot use this tool where child resource is used with multiple compositions");
                        return false;
                    }
                    // If a sheet row's child ID has no cache row, this index throws and the catch
                    // returns false without uploading.
                    xxLstRes[0].xCCompName = Convert.ToString(xWS.Rows[i][5].Value);
                }
                UpLoadByParent(DBConn, xVerID, xPResID, xPComp);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
    
}
