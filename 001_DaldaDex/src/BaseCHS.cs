/*
 * Keeps a shared in-memory list of chainage stations and mirrors it to the PTM_PrjBaseCH1 table.
 * Each station holds a work-front id, a kilometre number, a metre offset, a "km+mtr" label and a
 * running distance. DownLoadAll fills the list from the table, the builder methods regenerate one
 * work front's stations from KMs.xGetListForAln, and the add and delete methods edit single points
 * or ranges. After an edit, the upload helpers delete the matching table rows and reinsert them
 * from the list in batches through ActualDBUpLoad. The query methods filter and sort the same
 * list, CSV export writes it out and CSV import rebuilds it through xAddSingleRead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet;
namespace DaldaDex
{
    public class BaseCHS
    {
        /// <summary>
        /// The one store that every static method reads and changes. Query methods return new
        /// lists, but these hold the same BaseCH objects, so changes such as LoadWF9's reach every
        /// holder. DownLoadAll swaps in a new list instance.
        /// </summary>
        static List<BaseCH> mLst = new List<BaseCH>();

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal built by
        /// concatenation, e.g. a'b becomes a''b. A null argument is returned as null.
        /// </summary>
        private static string SqlStr(string xVal)
        {
            return xVal == null ? null : xVal.Replace("'", "''");
        }

        /// <summary>
        /// Copies every row of PTM_PrjBaseCH into PTM_PrjBaseCH1, giving each copied row the
        /// literal WFID3 '101'. Any exception is swallowed.
        /// </summary>
        public static void TransferDataToNew(SqlConnection DBConn)
        { 
            try
            {
                string mySQL = "SELECT COUNT(WFID3) FROM dbo.PTM_PrjBaseCH1";

                // COUNT(WFID3) counts non-null WFID3 values. Once the target table holds any such
                // row the copy is skipped, so repeated calls do not duplicate the data.
                if (CQSQL.ExeScaler(DBConn,mySQL, false) > 0)
                {
                    return;
                }
                mySQL = "INSERT INTO dbo.PTM_PrjBaseCH1(WFID3,xRD,xKM,xMTR,xKMtr,xUserId,xTimeStamp)";
                mySQL += " SELECT '101',xRD,xKM,xMTR,xKMtr,xUserId,xTimeStamp FROM dbo.PTM_PrjBaseCH";
                CQSQL.ExeNonQuery(DBConn, mySQL, false);
            }
            catch { }
        }

        #region DB
        /// <summary>
        /// Writes the given stations as multi-row INSERT statements of at most 100 rows each, all
        /// stamped with the same user id and one timestamp taken at the start. Example with 250
        /// rows: pass i=0 covers indexes 0–99, i=1 covers 100–199, i=2 covers 200–249, and the loop
        /// stops because mO ends at 299. An empty list makes one pass, builds nothing and sends no
        /// statement.
        /// </summary>
        public static void ActualDBUpLoad(SqlConnection DBConn,List<BaseCH> xLst)
        {
            try
            {
                int mO = 0;
                int i = 0;
                string xTS = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    Boolean IsAdded = false;
                    StringBuilder mySB = new StringBuilder();
                    for (int j = 0; j < 100; j++)
                    {

                        // mO is the absolute index into xLst. The do-while condition reads the
                        // value it had in the last slot of the batch, which is how the loop knows
                        // whether rows remain.
                        mO = (i * 100) + j;
                        if (mO < xLst.Count)
                        {

                            mySB.Append(",('" + SqlStr(xLst[mO].WFID3) + "'," + xLst[mO].xRD.ToString() + "," + xLst[mO].xKM.ToString() + "," + xLst[mO].xMTR.ToString() + ",'" + SqlStr(xLst[mO].xKMtr) + "','" + SqlStr(GVar.ConnString.UserID) + "','" + xTS + "')");
                            IsAdded = true;

                        }
                    }
                    i++;
                    if (IsAdded == true)
                    {
                        // Substring(1) drops the comma in front of the first tuple, because every
                        // tuple is appended with a leading comma.
                        string mySQL = "INSERT INTO dbo.PTM_PrjBaseCH1 (WFID3,xRD,xKM,xMTR,xKMtr,xUserId,xTimeStamp) VALUES" + mySB.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, mySQL, false);
                    }

                } while (mO < xLst.Count);

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Replaces all table rows of one work front with the list's stations for it. If the list
        /// has none, the rows are only deleted.
        /// </summary>
        public static void UpLoadByAln(SqlConnection DBConn, string WFID3)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBaseCH1 WHERE WFID3 = '" + SqlStr(WFID3) + "'", false);
               

                ActualDBUpLoad(DBConn, mLst.FindAll(p => p.WFID3 == WFID3));

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Same delete-then-reinsert as UpLoadByAln, narrowed to one kilometre of the work front.
        /// </summary>
        public static void UpLoadByAlnKM(SqlConnection DBConn, string WFID3, Double xKM)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBaseCH1 WHERE WFID3 = '" + SqlStr(WFID3) + "' AND xKM = " + xKM.ToString(), false);
               

                ActualDBUpLoad(DBConn, mLst.FindAll(p => p.WFID3 == WFID3 && p.xKM == xKM));

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Empties the whole table and reinserts the complete list.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBaseCH1", false);
               
                ActualDBUpLoad(DBConn, mLst);
                    
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Deletes the single row matching work front, kilometre and metre, then reinserts it from
        /// the list. If the delete call returns false, nothing is inserted.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn,string WFID3, Double xKM, Double xMTR)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBaseCH1 WHERE WFID3 = '" + SqlStr(WFID3) + "' AND xKM  = " + xKM.ToString() + " AND xMTR =" + xMTR.ToString() , false) == false)
                {
                    return;
                }
                
                BaseCH xBase = mLst.Find(p => p.WFID3 == WFID3 && p.xKM == xKM && p.xMTR== xMTR);
                ActualDBUpLoad(DBConn,  new List<BaseCH>() { xBase });
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        public static List<BaseCH> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<BaseCH> xLst = new List<BaseCH>();
                while (oReader.Read())
                {
                    BaseCH mRec = new BaseCH();
                    mRec.WFID3 = oReader["WFID3"].ToString();
                    mRec.xRD = Convert.ToDouble(oReader["xRD"].ToString());
                    mRec.xKM = Convert.ToDouble(oReader["xKM"].ToString());
                    mRec.xMTR = Convert.ToDouble(oReader["xMTR"].ToString());

                    // When the label column reads as null, the label is rebuilt from kilometre and
                    // metre padded to three digits, e.g. km 3, mtr 45 gives "3+045".
                    if (oReader["xKMtr"] == null)
                    {
                        mRec.xKMtr = mRec.xKM.ToString() + "+" + mRec.xMTR.ToString("#000");
                    }
                    else
                    {
                        mRec.xKMtr = (oReader["xKMtr"]).ToString();
                    }

                    xLst.Add(mRec);
                }
                return xLst;
            }
            catch { return new List<BaseCH>(); }
        }

        /// <summary>
        /// Clears the list before querying. A failure after the Clear leaves the list empty,
        /// because the exception is swallowed.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjBaseCH1", DBConn);
                cmd.CommandType = CommandType.Text;

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(reader);

                }
            }
            catch { }
        }

        /// <summary>
        /// Copies back from xDel_PTM_PrjBaseCH the rows whose DelTimeStamp equals the argument, and
        /// returns ExeNonQuery's result. The in-memory list is not touched, so DownLoadAll is
        /// needed before the restored rows show up in queries.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string mySQL = "INSERT INTO dbo.PTM_PrjBaseCH1 (WFID3, xRD,xKM,xMTR,xKMtr,xUserId,xTimeStamp)" +
                "SELECT WFID3,xRD,xKM,xMTR,xKMtr,xUserId,xTimeStamp FROM dbo.xDel_PTM_PrjBaseCH" +
                " WHERE DelTimeStamp = '" + SqlStr(xDelTimeStamp) + "'";
                return CQSQL.ExeNonQuery(DBConn, mySQL, false);
            }
            catch { return false; }
        }

        /// <summary>
        /// Filters stations by running distance, sorted ascending. The range is normally (from,
        /// to], so a station at exactly xRDFrom is left out. With xGetFirst it is [from, to]: for
        /// from 100 and to 200, a station at 100 is returned only when xGetFirst is true.
        /// </summary>
        public static List<BaseCH> xGetLstInRDRange(string WFID3, double xRDFrom, double xRDTo, bool xGetFirst = false)
        {
            try
            {
                if (!xGetFirst)
                {
                    return mLst.FindAll(p => p.WFID3 == WFID3 && xRDFrom < p.xRD && p.xRD <= xRDTo).OrderBy(p => p.xRD).ToList();
                }
                return mLst.FindAll(p => p.WFID3 == WFID3 && xRDFrom <= p.xRD && p.xRD <= xRDTo).OrderBy(p => p.xRD).ToList();
            }
            catch { return new List<BaseCH>(); }
        }

        /// <summary>
        /// Gives the stations of one kilometre ordered by metre offset, not by running distance.
        /// </summary>
        public static List<BaseCH> xGetListForKMNo(string WFID3, double xKMNo)
        {
            try
            {
                return mLst.FindAll(p => p.WFID3 == WFID3 && p.xKM == xKMNo).OrderBy(p => p.xMTR).ToList();
            }
            catch { return new List<BaseCH>(); }
        }

        public static List<BaseCH> xGetList(string WFID3)
        {
            try
            {
                return mLst.FindAll(p => p.WFID3 == WFID3).OrderBy(p => p.xRD).ToList();
            }
            catch { return new List<BaseCH>(); }
        }

        /// <summary>
        /// Returns a new list holding the same BaseCH objects as the store.
        /// </summary>
        public static List<BaseCH> xGetListAll()
        {
            try
            {
                return mLst.ToList();
            }
            catch { return new List<BaseCH>(); }
        }

        /// <summary>
        /// Gives only the running distances of one kilometre's stations, ascending.
        /// </summary>
        public static List<double> xGetRDLstForKMNo(string WFID3, double xKMNo)
        {
            try
            {
                return mLst.FindAll(p => p.WFID3 == WFID3 && p.xKM == xKMNo).Select(p => p.xRD).OrderBy(p => p).ToList();

            }
            catch { return new List<double>(); }
        }

        /// <summary>
        /// Gives the smallest and largest running distance within one kilometre. Both out values
        /// stay 0 and the result is false when the kilometre has no station.
        /// </summary>
        public static Boolean xGetStartEndRDofKMNo(string WFID3, double xKM, out double xRDStart, out double xRDEnd)
        {
            xRDStart = 0; xRDEnd = 0;
            try
            {
                List<BaseCH> xLst = mLst.FindAll(p => p.WFID3 == WFID3 && p.xKM == xKM).OrderBy(p => p.xRD).ToList();
                if (xLst.Count == 0)
                {
                    return false;
                }
                xRDStart = xLst[0].xRD;
                // After reversing the ascending list, index 0 holds the largest distance.
                xLst.Reverse();
                xRDEnd = xLst[0].xRD;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Finds a station roughly midway between two labels. A label with no exact station is
        /// resolved to a distance by KMs.xGetRD and then snapped inward: the start to the first
        /// station after that distance, the end to the last station before it. If only one side
        /// resolves, that station is returned. If neither resolves, the result is false.
        /// </summary>
        public static Boolean xGetMidKM(string WFID3, string xKMStr1, string xKMStr2, out BaseCH MidBaseCH)
        {
            MidBaseCH = new BaseCH();
            try
            {
                BaseCH BCH1 = mLst.Find(p => p.WFID3 == WFID3 && p.xKMtr == xKMStr1);
                if (BCH1 == null)
                {
                    double RDFrom = 0;
                    if (KMs.xGetRD(WFID3, xKMStr1, out RDFrom))
                    {
                        // First() throws when no station lies beyond the distance. The catch then
                        // makes the whole method return false.
                        BCH1 = mLst.FindAll(p => p.WFID3 == WFID3 && p.xRD > RDFrom).OrderBy(p => p.xRD).First();
                    }
                }
                BaseCH BCH2 = mLst.Find(p => p.WFID3 == WFID3 && p.xKMtr == xKMStr2);
                if (BCH2 == null)
                {
                    double RDTo = 0;
                    if (KMs.xGetRD(WFID3, xKMStr2, out RDTo))
                    {
                        BCH2 = mLst.FindAll(p => p.WFID3 == WFID3 && p.xRD < RDTo).OrderByDescending(p => p.xRD).First();
                    }
                }
                if (BCH1 == null & BCH2 == null)
                {
                    return false;
                }
                if (BCH1 == null)
                {
                    MidBaseCH = BCH2;
                    return true;
                }
                if (BCH2 == null)
                {
                    MidBaseCH = BCH1;
                    return true;
                }

                // Stations between the two ends, both included. If the start lies after the end,
                // the list is empty, xLst[0] throws and the result is false.
                List<BaseCH> xLst = mLst.FindAll(p => p.WFID3 == WFID3 && p.xRD >= BCH1.xRD && p.xRD <= BCH2.xRD).OrderBy(p => p.xRD).ToList();
                if (xLst.Count < 3)
                {
                    MidBaseCH = xLst[0];
                }
                else
                {
                    // Count/2 is already integer division: 5 stations give index 2 (the centre),
                    // and 4 stations also give index 2 (the upper of the two middle ones).
                    int mI = Convert.ToInt32(xLst.Count / 2);
                    MidBaseCH = xLst[mI];
                }

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Looks up a station by exact label match. On a miss the out value is null, not the fresh
        /// BaseCH, because Find's result overwrites it.
        /// </summary>
        public static Boolean xGetByKMStr(string WFID3, string xKMstr1, out BaseCH xBaseCH)
        {
            xBaseCH = new BaseCH();
            try
            {
                xBaseCH = mLst.Find(p => p.WFID3 == WFID3 && p.xKMtr == xKMstr1);
                if (xBaseCH == null)
                {
                    return false;
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Checks for an exact match on work front, kilometre and metre in memory only.
        /// </summary>
        public static Boolean CheckKmAndMtr(string WFID3, Double xKM, Double xMTR)
        {
            try
            {
                return mLst.Exists(p => p.WFID3 == WFID3 && p.xKM == xKM && p.xMTR == xMTR);
            }
            catch { return false; }
        }

        /// <summary>
        /// Checks for an exact label match in memory only, with no parsing of the label.
        /// </summary>
        public static Boolean CheckKMStr(string WFID3, string xKM)
        {
            try
            {
                return mLst.Exists(p => p.WFID3 == WFID3 && p.xKMtr == xKM);
            }
            catch { return false; }
        }
        #endregion

        /// <summary>
        /// Parses a "km+mtr" label, splitting at the first '+', and adds the point through
        /// xAddSingle when it is missing. It returns true if the point already exists, false if the
        /// label fails to parse, and otherwise xAddSingle's result.
        /// </summary>
        public static Boolean AddKMStrIfReqD(SqlConnection DBConn, string WFID3, string xKM)
        {
            try
            {
                if (xKM.Contains("+") == false)
                {
                    return false;
                }
                int mI = xKM.IndexOf("+");
                string mKm = xKM.Substring(0, mI);
                string mMtr = xKM.Substring(mI + 1);
                Double xKMNo = 0;
                Double xMtr = 0;


                // "-0" stands for the kilometre numbered -1. Example: "-0+020" gives km -1 and mtr
                // 20, which xAddSingle then turns into -20. "12+450" gives km 12 and mtr 450.
                if (mKm == "-0")
                {
                    xKMNo = -1;
                }
                else
                {
                    if (!Double.TryParse(mKm, out xKMNo))
                    {
                        return false;
                    }
                }
                if (!Double.TryParse(mMtr, out xMtr))
                {

                    return false;
                }

                if (!mLst.Exists(p => p.WFID3 == WFID3 && p.xKM == xKMNo && p.xMTR == xMtr))
                {
                    return BaseCHS.xAddSingle(DBConn,WFID3, xKMNo, xMtr);
                }

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Runs the single-label overload for each entry and ignores each result. It returns true
        /// unless an exception escapes the loop.
        /// </summary>
        public static Boolean AddKMStrIfReqD(SqlConnection DBConn, string WFID3, List<string> xLstKM)
        {
            try
            {
                for (int i = 0; i < xLstKM.Count; i++)
                {
                    BaseCHS.AddKMStrIfReqD(DBConn, WFID3, xLstKM[i]);
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Appends one station to memory only, with no database write. If a station with the same
        /// work front, kilometre and metre exists, the call does nothing and the new distance is
        /// discarded.
        /// </summary>
        public static void xAdd(string WFID3, Double xRD, Double xKM, Double xMTR)
        {
            try
            {
                BaseCH xBase = new BaseCH();
                BaseCH xCheck = mLst.Find(p => p.WFID3 == WFID3 && p.xKM == xKM && p.xMTR == xMTR);

                if (xCheck != null)
                {
                    return;
                }

                xBase.WFID3 = WFID3;
                xBase.xRD = xRD;
                xBase.xKM = xKM;
                xBase.xMTR = xMTR;
                // Label examples: km 5, mtr 7.25 gives "5+007.25". A negative kilometre, e.g. km
                // -1 with mtr -20, gives "-0+020" because the absolute metre value is used.
                if (xKM >= 0)
                {
                    xBase.xKMtr = xKM.ToString() + "+" + xMTR.ToString("#000.###");
                }
                else
                {
                    xBase.xKMtr = "-0+" + Math.Abs(xMTR).ToString("#000.###");
                }

                mLst.Add(xBase);
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds one work front's stations every MinInt metres, with "10" passed as the second
        /// argument of the property lookup. The running distance keeps counting across kilometres.
        /// With no connection, only memory is changed.
        /// </summary>
        public static Boolean xAddDefaultForKmNos(SqlConnection DBConn, string WFID3)
        {
            try
            {
                Double xMinInt = Convert.ToDouble(ProjectPropertys.xGetPropertyValueByName("MinInt", "10"));
                Double xRD = 0;

                List<KM> mLstKMs = KMs.xGetListForAln(WFID3);

                // Clears stations for WFID3 only before the new set is built.
                mLst.RemoveAll(p => p.WFID3 == WFID3);

                for (int i = 0; i < mLstKMs.Count; i++)
                {
                    Double mStart = mLstKMs[i].xStartMtr;
                    Double mEnd = mLstKMs[i].xEndMtr;
                    Double xMtr = mStart;
                    // The last station stops at or before mEnd. With a step of 10, a span from 0
                    // to 995 ends at 990.
                    while (xMtr <= mEnd)
                    {
                        BaseCHS.xAdd(WFID3, xRD, mLstKMs[i].xKMNo, xMtr);
                        xRD = xRD + xMinInt;
                        xMtr = xMtr + xMinInt;
                    }
                    // The loop leaves xRD one step past the last station, so this step back gives
                    // the next kilometre's first station the same distance. With step 10 and km 0
                    // spanning 0–1000, the last station gets distance 1000, and km 1 at metre 0
                    // also starts at 1000.
                    xRD = xRD - xMinInt;
                }
                if (DBConn == null)
                {
                    return true;
                }
                UpLoadByAln(DBConn,WFID3);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Rebuilds one work front's stations every MinInt metres and uploads them. Non-negative
        /// kilometres are anchored on their own xStartRD rather than on an accumulated distance.
        /// The kilometre numbered -1 is handled afterwards on its own.
        /// </summary>
        public static Boolean xUpdateForKMNo(SqlConnection DBConn,string WFID3)
        {

            try
            {
                Double xMinInt = Convert.ToDouble(ProjectPropertys.xGetPropertyValueByName("MinInt", "10"));
                List<KM> mLstKMs = KMs.xGetListForAln(WFID3);
                mLst.RemoveAll(p => p.WFID3 == WFID3);
                for (int i = 0; i < mLstKMs.Count; i++)
                {
                    if (mLstKMs[i].xKMNo >= 0)
                    {
                        Double mStart = mLstKMs[i].xStartRD;
                        Double mStart2 = mLstKMs[i].xStartMtr;
                        Double mEnd = mLstKMs[i].xEndMtr;
                        Double xStart = mStart2;
                        while (xStart <= mEnd)
                        {
                            // The distance is the kilometre's xStartRD plus the metre value, e.g.
                            // xStartRD 5000 and metre 20 give 5020.
                            xAdd(WFID3, mStart + xStart, mLstKMs[i].xKMNo, xStart);
                            xStart = xStart + xMinInt;
                        }
                    }
                }
                // Find takes only the first kilometre numbered -1.
                KM xKM = mLstKMs.Find(p => p.xKMNo == -1);
                if (xKM != null)
                {
                    Double mStart = xKM.xStartMtr;

                    Double mEnd = xKM.xEndMtr;
                    Double xStart = mStart;
                    while (xStart <= mEnd)
                    {
                        // For kilometre -1 the metre value also serves as the running distance,
                        // e.g. metre -50 gets distance -50.
                        xAdd(WFID3, xStart, xKM.xKMNo, xStart);
                        xStart = xStart + xMinInt;
                    }
                }

                UpLoadByAln(DBConn, WFID3);

                return true;
            }
            catch { return false; }

        }

        /// <summary>
        /// Builds the same stations as xUpdateForKMNo, step for step, then rewrites the work
        /// front's table rows through UpLoadByAln.
        /// </summary>
        public static Boolean xSave(SqlConnection DBConn, string WFID3)
        {
            try
            {
                Double xMinInt = Convert.ToDouble(ProjectPropertys.xGetPropertyValueByName("MinInt", "10"));
                List<KM> mLstKMs = KMs.xGetListForAln(WFID3);
                
                mLst.RemoveAll(p => p.WFID3 == WFID3);
               

                for (int i = 0; i < mLstKMs.Count; i++)
                {
                    if (mLstKMs[i].xKMNo >= 0)
                    {
                        Double mStart = mLstKMs[i].xStartRD;
                        Double mStart2 = mLstKMs[i].xStartMtr;
                        Double mEnd = mLstKMs[i].xEndMtr;
                        Double xStart = mStart2;
                        while (xStart <= mEnd)
                        {
                            xAdd(WFID3, mStart + xStart, mLstKMs[i].xKMNo, xStart);
                            xStart = xStart + xMinInt;
                        }
                    }
                }
                KM xKM = mLstKMs.Find(p => p.xKMNo == -1);
                if (xKM != null)
                {
                    Double mStart = xKM.xStartMtr;

                    Double mEnd = xKM.xEndMtr;
                    Double xStart = mStart;
                    while (xStart <= mEnd)
                    {
                        xAdd(WFID3, xStart, xKM.xKMNo, xStart);
                        xStart = xStart + xMinInt;
                    }
                }

                UpLoadByAln(DBConn, WFID3);

                return true;
            }
            catch { return false; }

        }

        /// <summary>
        /// Inserts one point inside an existing kilometre and derives its distance from the nearest
        /// station below it. It returns false when the point already exists, the kilometre has no
        /// stations, or the point lies before the first station or after the last. With no
        /// connection, only memory is changed.
        /// </summary>
        public static Boolean xAddSingle(SqlConnection DBConn, string WFID3, Double xKM, Double xMTR)
        {
            try
            {
                // Kilometre -1 keeps negative metres, so any sign in the input is forced negative
                // here.
                if (xKM == -1)
                {
                    xMTR = -1 * Math.Abs(xMTR);
                }
                // Rounding to three decimals lets the equality checks match stored values written
                // with at most three decimals.
                xMTR = Math.Round(xMTR, 3);
                if (mLst.Exists(p => p.WFID3 == WFID3 && p.xKM == xKM && p.xMTR == xMTR))
                {
                    return false;
                }
                Double xBaseRD = 0;
                Double xBaseMTR = 0;
                Double RDCalc = 0;
                Double xCalcRD = 0;
                
                List<BaseCH> lstBaseCHs = mLst.FindAll(p => p.WFID3 == WFID3 && p.xKM == xKM).OrderBy(p => p.xMTR).ToList();
                if (lstBaseCHs.Count == 0)
                {
                    return false;
                }
                // This guard ensures the loop below has set xBaseMTR and xBaseRD from a real
                // station before they are used. Without it a point below the first station would
                // be computed from 0,0.
                if (lstBaseCHs[0].xMTR > xMTR)
                {
                    return false;
                }
                for (int i = 0; i < lstBaseCHs.Count; i++)
                {
                    if (lstBaseCHs[i].xMTR > xMTR)
                    {
                        // Example: stations at mtr 0 (distance 1000), mtr 10 (1010) and mtr 20
                        // (1020). Inserting mtr 13 stops at the mtr 20 station, uses mtr 10 /
                        // distance 1010 as the base, and gives 1010 + 3 = 1013.
                        RDCalc = xMTR - xBaseMTR;
                        xCalcRD = xBaseRD + RDCalc;
                        xAdd(WFID3, xCalcRD, xKM, xMTR);
                        
                        if (DBConn != null)
                        {
                            BaseCHS.UpLoadSingle(DBConn, WFID3, xKM, xMTR);
                        }
                        return true;
                    }
                    xBaseRD = lstBaseCHs[i].xRD;
                    xBaseMTR = lstBaseCHs[i].xMTR;
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Fills one kilometre from xMTRFrom to xMTRTo every xInterval, then rewrites that
        /// kilometre's table rows. Only the first point's distance is interpolated from the station
        /// below it; each later point adds xInterval to the previous distance. It returns false
        /// when xMTRFrom is at or beyond the kilometre's last station.
        /// </summary>
        public static Boolean xAddRangeCH(SqlConnection DBConn, string WFID3, Double xKM, Double xMTRFrom, Double xMTRTo, Double xInterval)
        {
            try
            {
                if (!mLst.Exists(p => p.WFID3 == WFID3 && p.xKM == xKM))
                {
                    return false;
                }
                Double xBaseRD = 0;
                Double xBaseMTR = 0;
                Double RDCalc = 0;
                Double xCalcRD = 0;
                
                List<BaseCH> lstBaseCHs = mLst.FindAll(p => p.WFID3 == WFID3 && p.xKM == xKM).OrderBy(p => p.xMTR).ToList();
                if (lstBaseCHs.Count == 0)
                {
                    return false;
                }
                for (int i = 0; i < lstBaseCHs.Count; i++)
                {
                    if (lstBaseCHs[i].xMTR > xMTRFrom)
                    {
                        // Unlike xAddSingle there is no lower-bound check. If xMTRFrom is below
                        // the first station, the base stays 0,0 and the distance equals xMTRFrom.
                        RDCalc = xMTRFrom - xBaseMTR;
                        xCalcRD = xBaseRD + RDCalc;
                        if (!CheckKmAndMtr(WFID3, xKM, xMTRFrom))
                        {
                            xAdd(WFID3, xCalcRD, xKM, xMTRFrom);
                        }
                        xBaseRD = xCalcRD;
                        // Example: stations at mtr 0 (distance 1000) and mtr 100 (1100), with From
                        // 25, To 55 and interval 10. This gives 25→1025, 35→1035, 45→1045 and
                        // 55→1055. Points that already exist are skipped, but the distance chain
                        // still advances past them.
                        for (Double xMtr = xMTRFrom; xMtr <= xMTRTo; xMtr = xMtr + xInterval)
                        {
                            // The first iteration equals xMTRFrom, which the block above already
                            // handled.
                            if (xMtr <= xMTRFrom) { continue; }
                            xCalcRD = xBaseRD + xInterval;
                            if (!CheckKmAndMtr(WFID3, xKM, xMtr))
                            {
                                xAdd(WFID3, xCalcRD, xKM, xMtr);
                            }
                            xBaseRD = xCalcRD;
                        }
                        UpLoadByAlnKM(DBConn, WFID3, xKM);
                        return true;

                    }
                    xBaseRD = lstBaseCHs[i].xRD;
                    xBaseMTR = lstBaseCHs[i].xMTR;
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Deletes from the table first. The in-memory station is removed only when the delete call
        /// returns true.
        /// </summary>
        public static void xDeleteForKMAndMtr(SqlConnection DBConn, string WFID3, Double xKM, Double xMtr)
        {
            try
            {
                
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBaseCH1 WHERE WFID3 = '" + SqlStr(WFID3) + "' AND  xKM  = " + xKM.ToString() + " AND xMTR = " + xMtr.ToString() + " ", false))
                {
                    return;
                }
                mLst.RemoveAll(p => p.WFID3 == WFID3 && p.xKM == xKM && p.xMTR == xMtr);

            }
            catch { }
        }

        /// <summary>
        /// Same as xDeleteForKMAndMtr over a metre range that includes both ends, in the table and
        /// in memory.
        /// </summary>
        public static void xDeleteForKMAndMtrRange(SqlConnection DBConn, string WFID3, Double xKM,  Double xMtrFrom, Double xMtrTo)
        {
            try
            {
                
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBaseCH1 WHERE WFID3 = '" + SqlStr(WFID3) + "' AND xKM  = " + xKM.ToString() + " AND  xMTR >= " + xMtrFrom.ToString() + " AND xMTR <= " + xMtrTo.ToString() + " ", false))
                {
                    return;
                }
                mLst.RemoveAll(p => p.WFID3 == WFID3 && p.xKM == xKM && xMtrFrom <= p.xMTR && p.xMTR <= xMtrTo);

            }
            catch { }
        }

        /// <summary>
        /// Replaces the whole list with the caller's objects, held by reference. With a connection
        /// it also rewrites the whole table.
        /// </summary>
        public static void AddRangeAll(SqlConnection DBConn, List<BaseCH> xLst)
        {
            try
            {
                mLst.Clear();

                mLst.AddRange(xLst);

                if (DBConn == null) { return; }

                UpLoadAll(DBConn);


            }
            catch { }
        }

        /// <summary>
        /// Drops one work front's stations and appends xLst unfiltered. Only rows tagged with WFID3
        /// are uploaded, because UpLoadByAln filters by work front.
        /// </summary>
        public static void AddRangeByAln(SqlConnection DBConn, string WFID3, List<BaseCH> xLst)
        {
            try
            {
                mLst.RemoveAll(p=>p.WFID3 ==WFID3);

                mLst.AddRange(xLst);
                 if (DBConn == null) { return; }

                UpLoadByAln(DBConn, WFID3);


            }
            catch { }
        }

        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
        }

        /// <summary>
        /// Builds the same stations as xUpdateForKMNo, but with a fixed step of 10 instead of the
        /// MinInt property. It then rewrites the whole table rather than one work front.
        /// </summary>
        public static Boolean xAddForWF3KMNos(SqlConnection DBConn,string WFID3)
        {

            try
            {
                Double xMinInt = 10;
                List<KM> mLstKMs = KMs.xGetListForAln(WFID3);
                mLst.RemoveAll(p => p.WFID3 == WFID3);
                for (int i = 0; i < mLstKMs.Count; i++)
                {
                    if (mLstKMs[i].xKMNo >= 0)
                    {
                        Double mStart = mLstKMs[i].xStartRD;
                        Double mStart2 = mLstKMs[i].xStartMtr;
                        Double mEnd = mLstKMs[i].xEndMtr;
                        Double xStart = mStart2;
                        while (xStart <= mEnd)
                        {
                            xAdd(WFID3, mStart + xStart, mLstKMs[i].xKMNo, xStart);
                            xStart = xStart + xMinInt;
                        }
                    }
                }
                KM xKM = mLstKMs.Find(p => p.xKMNo == -1);
                if (xKM != null)
                {
                    Double mStart = xKM.xStartMtr;

                    Double mEnd = xKM.xEndMtr;
                    Double xStart = mStart;
                    while (xStart <= mEnd)
                    {
                        xAdd(WFID3, xStart, xKM.xKMNo, xStart);
                        xStart = xStart + xMinInt;
                    }
                }
                UpLoadAll(DBConn);
                return true;
            }
            catch { return false; }

        }

        /// <summary>
        /// Int32-kilometre overload with the same duplicate check and labelling as the Double
        /// version. xAddSingleRead passes an Int32 kilometre and so lands here.
        /// </summary>
        public static void xAdd(string xWFID3, Double xRD, Int32 xKM, Double xMTR)
        {
            try
            {
                BaseCH xBase = new BaseCH();
                BaseCH xCheck = mLst.Find(p => p.WFID3 == xWFID3 && p.xKM == xKM && p.xMTR == xMTR);

                if (xCheck != null)
                {
                    return;
                }

                xBase.xRD = xRD;
                xBase.xKM = xKM;
                xBase.xMTR = xMTR;
                xBase.WFID3 = xWFID3;
                if (xKM >= 0)
                {
                    xBase.xKMtr = xKM.ToString() + "+" + xMTR.ToString("#000.###");
                }
                else
                {
                    xBase.xKMtr = "-0+" + Math.Abs(xMTR).ToString("#000.###");
                }
                mLst.Add(xBase);
            }
            catch { }
        }

        /// <summary>
        /// Fills the workbook's active sheet with one kilometre's stations, ordered by metre, under
        /// a bold header row. The sheet is cleared first. EndUpdate sits in finally so that every
        /// BeginUpdate is matched, even when filling fails.
        /// </summary>
        public static void xPopWSByKMin(string WFID3, IWorkbook xWB, Int32 xKM)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet XWS = xWB.Worksheets.ActiveWorksheet;
                DevExp.CheckWBStyle(xWB, "BOLD");
                XWS.GetUsedRange().Clear();


                List<BaseCH> xLst = mLst.FindAll(p => p.WFID3 == WFID3 && p.xKM == xKM).OrderBy(p => p.xMTR).ToList();
                string xKmStr = xKM.ToString();
                // Kilometre -1 is shown as "-0", matching the label format.
                if (xKM == -1) { xKmStr = "-0"; }
                Row Row1 = XWS.Rows[0];
                Row1[0].Value = "KMtr";
                Row1[1].Value = "KM";
                Row1[2].Value = "MTR";
                Row1[3].Value = "R.Dist";
              

                Row1.Style = xWB.Styles["BOLD"];
                XWS.FreezeRows(0);
                for (int i = 0; i < xLst.Count; i++)
                {
                    Row ACell = XWS.Rows[i + 1];
                    ACell[0].Value = xLst[i].xKMtr;
                    ACell[1].Value = xKmStr;
                    ACell[2].Value = xLst[i].xMTR;
                    ACell[3].Value = xLst[i].xRD;
                    
                }

                XWS.Columns[0].Width = 300;
                XWS.Columns[1].Width = 200;
                XWS.Columns[2].Width = 200;
                XWS.Columns[3].Width = 200;

            }
            catch { return; }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Fills lstWFID9 on each of the work front's stations with the xID values that
        /// WFCHs.xGetWF9ForKMStr returns. Because the objects are shared, every list holding them
        /// sees the change. An exception stops the loop partway, silently.
        /// </summary>
        public static void LoadWF9(String WFID3)
        {
            try
            {
                List<BaseCH> xLst = mLst.FindAll(p => p.WFID3 == WFID3);
                for (int i = 0; i < xLst.Count; i++)
                {
                    xLst[i].lstWFID9 = WFCHs.xGetWF9ForKMStr(xLst[i]).Select(p => p.xID).ToList();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes one work front's stations to a timestamped CSV under GVar.Path.DataFile, sorted
        /// by distance and then kilometre. When xOpen is set, the file is opened with the shell's
        /// default handler. The column order matches what xReadFile expects.
        /// </summary>
        public static Boolean xWriteToFile(WorkFront xAln3, Boolean xOpen)
        {
            try
            {
                string mFileName = GVar.Path.DataFile + "204_" + xAln3.xName + "_BaseCHainages_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StringBuilder myStrBlder = new StringBuilder();
                myStrBlder.AppendLine("Aln,KMStr,KMNo,Mtr,RD");
                List<BaseCH> xLst = mLst.FindAll(p => p.WFID3 == xAln3.xID).OrderBy(p => p.xRD).ThenBy(p=>p.xKM).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    myStrBlder.AppendLine(xAln3.xName + "," + xLst[i].xKMtr + "," + xLst[i].xKM.ToString() + "," + xLst[i].xMTR.ToString() + "," + xLst[i].xRD.ToString());
                }

                StreamWriter sw = new StreamWriter(mFileName);
                sw.Write(myStrBlder);
                sw.Close();

                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(mFileName) { UseShellExecute = true });
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Writes every work front's stations to one CSV. Work-front ids that WorkFronts.xGetByID
        /// cannot resolve are left out of the file.
        /// </summary>
        public static Boolean xWriteAllToFile()
        {
            try
            {
                string mFileName = GVar.Path.DataFile + "204_BaseCHainages_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StringBuilder myStrBlder = new StringBuilder();
                myStrBlder.AppendLine("WF,KMStr,KMNo,Mtr,RD");

                List<String> xLstWF3 = mLst.Select(p => p.WFID3).Distinct().ToList();


               for(int j = 0; j < xLstWF3.Count;j++)
                {
                    WorkFront xWF3 = new WorkFront();
                    if (WorkFronts.xGetByID(xLstWF3[j], out  xWF3))
                    {
                        List<BaseCH> xLst = mLst.FindAll(p => p.WFID3 == xLstWF3[j]).OrderBy(p => p.xRD).ThenBy(p => p.xKM).ToList();
                        for (int i = 0; i < xLst.Count; i++)
                        {
                            myStrBlder.AppendLine(xWF3.xName + "," + xLst[i].xKMtr + "," + xLst[i].xKM.ToString() + "," + xLst[i].xMTR.ToString() + "," + xLst[i].xRD.ToString());
                        }
                    }
                }

                StreamWriter sw = new StreamWriter(mFileName);
                sw.Write(myStrBlder);
                sw.Close();

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Rebuilds one work front from a CSV in the xWriteToFile layout. The header line is
        /// skipped. A row is used only when its first column equals the work front's name and its
        /// kilometre and metre parse. The label and distance columns are ignored, because
        /// xAddSingleRead recomputes them. The work front's stations are dropped from memory before
        /// reading, so a failure partway leaves memory short while the table is unchanged, since
        /// the upload comes last.
        /// </summary>
        public static Boolean xReadFile(SqlConnection DBConn, string xFileName, WorkFront WF3)
        {
            try
            {
                StreamReader Reader = new StreamReader(xFileName);
                string mStr = "";
                Reader.ReadLine();

                mLst.RemoveAll(p=>p.WFID3 ==WF3.xID);

                Reader = new StreamReader(xFileName);
                Reader.ReadLine();

                while (true)
                {

                    mStr = Reader.ReadLine();
                    if (mStr == null)
                    {
                        break;
                    }
                    var mSA = mStr.Split(',');
                    // More than four fields are needed, because indexes 0 to 4 are accessed below.
                    if (mSA.Count() > 4)
                    {
                        // Quotes become spaces and are trimmed away by the comparisons and parses
                        // below.
                        mSA[0] = mSA[0].Replace("'", " ");
                        mSA[1] = mSA[1].Replace("'", " ");
                        mSA[2] = mSA[2].Replace("'", " ");
                        mSA[3] = mSA[3].Replace("'", " ");
                        mSA[4] = mSA[4].Replace("'", " ");

                        if (mSA[0].Trim() == WF3.xName && Int32.TryParse(mSA[2].Trim(), out int xKM) == true && Double.TryParse(mSA[3].Trim(), out Double xMTR) == true)
                        {
                            BaseCHS.xAddSingleRead(WF3.xID, xKM, xMTR);
                        }
                    }
                    
                }
                Reader.Close();

                BaseCHS.UpLoadByAln(DBConn, WF3.xID);
                return true;
            }
            catch (Exception e123) { MessageBox.Show(e123.Message); return false; }

        }

        /// <summary>
        /// Rebuilds the entire list from a CSV in the xWriteAllToFile layout, then rewrites the
        /// whole table. Each row's work front is resolved by name, and only ids of exactly three
        /// characters are accepted. The list is cleared first, so a failure partway leaves memory
        /// empty or partly filled.
        /// </summary>
        public static Boolean xReadAllFromFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader Reader = new StreamReader(xFileName);
                string mStr = "";

                mLst.Clear();

                Reader = new StreamReader(xFileName);
                Reader.ReadLine();

                while (true)
                {

                    mStr = Reader.ReadLine();
                    if (mStr == null)
                    {
                        break;
                    }
                    var mSA = mStr.Split(',');
                    if (mSA.Count() > 4)
                    {
                        mSA[0] = mSA[0].Replace("'", " ");
                        mSA[1] = mSA[1].Replace("'", " ");
                        mSA[2] = mSA[2].Replace("'", " ");
                        mSA[3] = mSA[3].Replace("'", " ");
                        mSA[4] = mSA[4].Replace("'", " ");

                        WorkFront WF3 = new WorkFront();
                        if (WorkFronts.xGetByName(mSA[0].Trim(), out WF3))
                        {
                            if (WF3.xID.Length == 3)
                            {
                                if (Int32.TryParse(mSA[2].Trim(), out int xKM) == true && Double.TryParse(mSA[3].Trim(), out Double xMTR) == true)
                                {
                                    BaseCHS.xAddSingleRead(WF3.xID, xKM, xMTR);
                                }
                            }
                        }
                    }
                   

                }
                Reader.Close();


                BaseCHS.UpLoadAll(DBConn);
                return true;
            }
            catch (Exception e123) { MessageBox.Show(e123.Message); return false; }

        }

        /// <summary>
        /// Adds one imported point in memory only. It returns false when KMs.xGetByKMNo does not
        /// know the kilometre, when the metre lies outside that kilometre, or when the point
        /// already exists.
        /// </summary>
        public static Boolean xAddSingleRead(string WFID3, Int32 xKM, Double xMTR)
        {
            try
            {
                // Kilometre -1 uses negative metres, so a file value of 30 becomes -30 before the
                // bounds check and the rounding to three decimals.
                if (xKM == -1)
                {
                    xMTR = -1 * Math.Abs(xMTR);
                }
                xMTR = Math.Round(xMTR, 3);
                KM xKM2 = new KM();
                if (!KMs.xGetByKMNo(WFID3, xKM, out xKM2))
                {
                    return false;
                }
                // Bounds are inclusive, so a row at exactly xStartMtr or xEndMtr is accepted.
                if (xMTR < xKM2.xStartMtr || xKM2.xEndMtr < xMTR)
                {
                    return false;
                }
                if (mLst.Exists(p => p.WFID3 == WFID3 && p.xKM == xKM && p.xMTR == xMTR))
                {
                    return false;
                }


                // Running distance is interpolated linearly from the kilometre's start: e.g.
                // xStartRD 2000, xStartMtr 0, xMTR 455 gives 2455. Only points within the
                // kilometre, ends included, pass the check above.
                xAdd(WFID3, xKM2.xStartRD + (xMTR - xKM2.xStartMtr), xKM, xMTR);
                

                return true;
            }
            catch { return false; }
        }


    }
}
