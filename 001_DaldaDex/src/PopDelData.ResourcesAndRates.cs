/*
 * Fills a worksheet with the rows of one of five xDel_PTM tables, picked by the method called,
 * whose DelTimeStamp matches the tree node the user selected. Every method follows the same path:
 * begin a batch update on the spreadsheet document, clear the sheet, write a header at row 0, run
 * a parameterized SELECT, and write one worksheet row per record starting at row 1. Some methods
 * first call DownLoad on Resources or Processors so the read loop can pair ID columns with a name
 * column through the matching xGetNameFromID call. Each method catches any exception and returns,
 * and its finally calls EndUpdate on the document.
 */
using System;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraEditors;


    namespace DaldaDex {
 public partial class PopDelData {
   /// <summary>
   /// Lists xDel_PTM_PrjActiveStretch rows in twelve columns; only xRDFrom and xRDTo are converted
   /// to numbers, and the other columns are written as text.
   /// </summary>
   public static void PopActiveStretches(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)  {
      try {
        int aRow = 0;
  // BeginUpdate sits inside the try, so the EndUpdate in the finally pairs with it on every path,
  // including when a later step throws.
  SpSh.Document.BeginUpdate();
  // Clearing the used range first removes rows left from an earlier, longer listing; without it, a
  // fill of 3 records after one of 10 would leave rows 4 to 10 on screen.
  mWS.GetUsedRange().Clear();      
        Row row01 = mWS.Rows[0];
        row01[0].Value = "xID";
        row01[1].Value = "xRDFrom";
        row01[2].Value = "xRDTo";
        row01[3].Value = "xKMtrFrom";
        row01[4].Value = "xKMtrTo";
        row01[5].Value = "xV1";
        row01[6].Value = "xRemark";
        row01[7].Value = "xDate";
        row01[8].Value = "MCName";
        row01[9].Value = "ServerName";
        row01[10].Value = "DelTimeStamp";
        row01[11].Value = "DelUserID";
        // FreezeRows(0) keeps row 0, the header, fixed while scrolling.
        mWS.FreezeRows(0);
    Microsoft.Data.SqlClient.SqlCommand myCommand = new Microsoft.Data.SqlClient.SqlCommand( "SELECT * FROM dbo.xDel_PTM_PrjActiveStretch WHERE DelTimeStamp = @DelTimeStamp", DBConn);
    // The first 23 characters of the selected node's text become the @DelTimeStamp value. A node
    // text shorter than 23 characters makes Substring throw, and the catch then leaves only the
    // header on the sheet.
    myCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0,23));
    myCommand.CommandType = System.Data.CommandType.Text;
     using(Microsoft.Data.SqlClient.SqlDataReader dr = myCommand.ExecuteReader()) {
     while(dr.Read()) {
    // aRow is incremented before it is used, so the first record lands on row 1 and never
    // overwrites the header; three records fill rows 1, 2 and 3.
    aRow = aRow + 1;
    Row row = mWS.Rows[aRow];
row[0].Value = dr["xID"].ToString();
row[1].Value = Convert.ToDouble(dr["xRDFrom"].ToString());
row[2].Value = Convert.ToDouble(dr["xRDTo"].ToString());
row[3].Value = dr["xKMtrFrom"].ToString();
row[4].Value = dr["xKMtrTo"].ToString();
row[5].Value = dr["xV1"].ToString();
row[6].Value = dr["xRemark"].ToString();
row[7].Value = dr["xDate"].ToString();
row[8].Value = dr["MCName"].ToString();
row[9].Value = dr["ServerName"].ToString();
row[10].Value = dr["DelTimeStamp"].ToString();
row[11].Value = dr["DelUserID"].ToString();
      }
     }
     return;
     } catch(Exception) {
       return;
     } finally {
  SpSh.Document.EndUpdate();
     }

   }
   /// <summary>
   /// Lists xDel_PTM_PrjResource rows in twenty columns, inserting xUnitName after xUnitID and
   /// giving the numeric, boolean and integer columns typed values.
   /// </summary>
   public static void PopResources(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)  {
      try {
        int aRow = 0;
  SpSh.Document.BeginUpdate();
  mWS.GetUsedRange().Clear();      
        Row row01 = mWS.Rows[0];
        row01[0].Value = "xID";
        row01[1].Value = "xCode";
        row01[2].Value = "xName";
        row01[3].Value = "xDescription";
        row01[4].Value = "xUnitID";
        row01[5].Value = "xUnitName";
        row01[6].Value = "xRate";
        row01[7].Value = "xTimeDependent";
        row01[8].Value = "xMultiTask";
        row01[9].Value = "xCapacity";
        row01[10].Value = "xSeqNo";
        row01[11].Value = "V1";
        row01[12].Value = "xClubDist";
        row01[13].Value = "xAUMF";
        row01[14].Value = "xAUorBrand";
        row01[15].Value = "xAdvNoticeDays";
        row01[16].Value = "MCName";
        row01[17].Value = "ServerName";
        row01[18].Value = "DelTimeStamp";
        row01[19].Value = "DelUserID";
        mWS.FreezeRows(0);
    Microsoft.Data.SqlClient.SqlCommand myCommand = new Microsoft.Data.SqlClient.SqlCommand( "SELECT * FROM dbo.xDel_PTM_PrjResource WHERE DelTimeStamp = @DelTimeStamp", DBConn);
    myCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0,23));
    myCommand.CommandType = System.Data.CommandType.Text;
     using(Microsoft.Data.SqlClient.SqlDataReader dr = myCommand.ExecuteReader()) {
     while(dr.Read()) {
    aRow = aRow + 1;
    Row row = mWS.Rows[aRow];
row[0].Value = dr["xID"].ToString();
row[1].Value = dr["xCode"].ToString();
row[2].Value = dr["xName"].ToString();
row[3].Value = dr["xDescription"].ToString();
row[4].Value = dr["xUnitID"].ToString();
// The unit name is looked up from the same xUnitID text written to the previous column.
row[5].Value = Units.xGetNameFromID(dr["xUnitID"].ToString());
row[6].Value = Convert.ToDouble(dr["xRate"].ToString());
// Convert.ToBoolean accepts only text such as True or False, which is what a bit column gives
// through ToString; any other text throws.
row[7].Value = Convert.ToBoolean(dr["xTimeDependent"].ToString());
// Convert.ToInt16 throws an OverflowException for values outside -32768 to 32767, which ends the
// fill at that record.
row[8].Value = Convert.ToInt16(dr["xMultiTask"].ToString());
row[9].Value = Convert.ToDouble(dr["xCapacity"].ToString());
row[10].Value = Convert.ToInt32(dr["xSeqNo"].ToString());
row[11].Value = Convert.ToInt32(dr["V1"].ToString());
row[12].Value = Convert.ToDouble(dr["xClubDist"].ToString());
row[13].Value = Convert.ToDouble(dr["xAUMF"].ToString());
row[14].Value = dr["xAUorBrand"].ToString();
row[15].Value = Convert.ToDouble(dr["xAdvNoticeDays"].ToString());
row[16].Value = dr["MCName"].ToString();
row[17].Value = dr["ServerName"].ToString();
row[18].Value = dr["DelTimeStamp"].ToString();
row[19].Value = dr["DelUserID"].ToString();
      }
     }
     return;
     } catch(Exception) {
       return;
     } finally {
  SpSh.Document.EndUpdate();
     }

   }
   /// <summary>
   /// Lists xDel_PTM_PrjResComposition rows, pairing the parent resource ID and the child resource
   /// ID each with a name.
   /// </summary>
   public static void PopResCompositions(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)  {
      try {
        // Resources.DownLoad runs before the read loop, where Resources.xGetNameFromID names both
        // xPResID and xCResID. It comes before the clearing step, so if it fails, the catch
        // returns with the sheet's earlier contents still in place.
        Resources.DownLoad(DBConn);    
        int aRow = 0;
  SpSh.Document.BeginUpdate();
  mWS.GetUsedRange().Clear();      
        Row row01 = mWS.Rows[0];
        row01[0].Value = "xID";
        row01[1].Value = "xPResID";
        row01[2].Value = "xPResName";
        row01[3].Value = "xPCompName";
        row01[4].Value = "xCResID";
        row01[5].Value = "xCResName";
        row01[6].Value = "xCCompName";
        row01[7].Value = "xQuantity";
        row01[8].Value = "xSeqNo";
        row01[9].Value = "xMFCoeff";
        row01[10].Value = "xMFWastage";
        row01[11].Value = "xRemark";
        row01[12].Value = "MCName";
        row01[13].Value = "ServerName";
        row01[14].Value = "DelTimeStamp";
        row01[15].Value = "DelUserID";
        mWS.FreezeRows(0);
    Microsoft.Data.SqlClient.SqlCommand myCommand = new Microsoft.Data.SqlClient.SqlCommand( "SELECT * FROM dbo.xDel_PTM_PrjResComposition WHERE DelTimeStamp = @DelTimeStamp", DBConn);
    myCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0,23));
    myCommand.CommandType = System.Data.CommandType.Text;
     using(Microsoft.Data.SqlClient.SqlDataReader dr = myCommand.ExecuteReader()) {
     while(dr.Read()) {
    aRow = aRow + 1;
    Row row = mWS.Rows[aRow];
row[0].Value = dr["xxID"].ToString();
row[1].Value = dr["xPResID"].ToString();
row[2].Value = Resources.xGetNameFromID(dr["xPResID"].ToString());
row[3].Value = dr["xPCompName"].ToString();
row[4].Value = dr["xCResID"].ToString();
row[5].Value = Resources.xGetNameFromID(dr["xCResID"].ToString());
row[6].Value = dr["xCCompName"].ToString();
row[7].Value = Convert.ToDouble(dr["xQuantity"].ToString());
row[8].Value = Convert.ToInt32(dr["xSeqNo"].ToString());
row[9].Value = Convert.ToDouble(dr["xMFCoeff"].ToString());
row[10].Value = Convert.ToDouble(dr["xMFWastage"].ToString());
row[11].Value = dr["xRemark"].ToString();
row[12].Value = dr["MCName"].ToString();
row[13].Value = dr["ServerName"].ToString();
row[14].Value = dr["DelTimeStamp"].ToString();
row[15].Value = dr["DelUserID"].ToString();
      }
     }
     return;
     } catch(Exception) {
       return;
     } finally {
  SpSh.Document.EndUpdate();
     }

   }
   /// <summary>
   /// Lists xDel_PTM_PrjCompByRange rows. The record's xItem column fills both xItemID and, through
   /// the resource lookup, xItemName, while xCHFrom and xCHTo stay text.
   /// </summary>
   public static void PopCompByRange(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)  {
      try {
        Resources.DownLoad(DBConn);    
        int aRow = 0;
  SpSh.Document.BeginUpdate();
  mWS.GetUsedRange().Clear();      
        Row row01 = mWS.Rows[0];
        row01[0].Value = "xCompName";
        row01[1].Value = "xItemID";
        row01[2].Value = "xItemName";
        row01[3].Value = "xCHFrom";
        row01[4].Value = "xCHTo";
        row01[5].Value = "MCName";
        row01[6].Value = "ServerName";
        row01[7].Value = "DelTimeStamp";
        row01[8].Value = "DelUserID";
        mWS.FreezeRows(0);
    Microsoft.Data.SqlClient.SqlCommand myCommand = new Microsoft.Data.SqlClient.SqlCommand( "SELECT * FROM dbo.xDel_PTM_PrjCompByRange WHERE DelTimeStamp = @DelTimeStamp", DBConn);
    myCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0,23));
    myCommand.CommandType = System.Data.CommandType.Text;
     using(Microsoft.Data.SqlClient.SqlDataReader dr = myCommand.ExecuteReader()) {
     while(dr.Read()) {
    aRow = aRow + 1;
    Row row = mWS.Rows[aRow];
row[0].Value = dr["xCompName"].ToString();
row[1].Value = dr["xItem"].ToString();
row[2].Value = Resources.xGetNameFromID(dr["xItem"].ToString());
row[3].Value = dr["xCHFrom"].ToString();
row[4].Value = dr["xCHTo"].ToString();
row[5].Value = dr["MCName"].ToString();
row[6].Value = dr["ServerName"].ToString();
row[7].Value = dr["DelTimeStamp"].ToString();
row[8].Value = dr["DelUserID"].ToString();
      }
     }
     return;
     } catch(Exception) {
       return;
     } finally {
  SpSh.Document.EndUpdate();
     }
   }

   

   /// <summary>
   /// Lists xDel_PTM_PrjResRate rows and names three IDs: xResID and xPResID through Resources, and
   /// xRPID through Processors. That is why both DownLoad calls come before the read loop.
   /// </summary>
   public static void PopResRate(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)  {
      try {
        Resources.DownLoad(DBConn);    
        Processors.DownLoad(DBConn);        
        int aRow = 0;
  SpSh.Document.BeginUpdate();
  mWS.GetUsedRange().Clear();      
        Row row01 = mWS.Rows[0];
        row01[0].Value = "xResID";
        row01[1].Value = "Res Name";
        row01[2].Value = "xRPID";
        row01[3].Value = "RP Name";
        row01[4].Value = "xPResID";
        row01[5].Value = "PRes Name";
        row01[6].Value = "xRate";
        row01[7].Value = "xDate";
        row01[8].Value = "xStyle";
        row01[9].Value = "xCompName";
        row01[10].Value = "MCName";
        row01[11].Value = "ServerName";
        row01[12].Value = "DelTimeStamp";
        row01[13].Value = "DelUserID";
        mWS.FreezeRows(0);
    Microsoft.Data.SqlClient.SqlCommand myCommand = new Microsoft.Data.SqlClient.SqlCommand( "SELECT * FROM dbo.xDel_PTM_PrjResRate WHERE DelTimeStamp = @DelTimeStamp", DBConn);
    myCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0,23));
    myCommand.CommandType = System.Data.CommandType.Text;
     using(Microsoft.Data.SqlClient.SqlDataReader dr = myCommand.ExecuteReader()) {
     while(dr.Read()) {
    aRow = aRow + 1;
    Row row = mWS.Rows[aRow];
row[0].Value = dr["xResID"].ToString();
row[1].Value = Resources.xGetNameFromID(dr["xResID"].ToString());
row[2].Value = dr["xRPID"].ToString();
row[3].Value = Processors.xGetNameFromID(dr["xRPID"].ToString());
row[4].Value = dr["xPResID"].ToString();
row[5].Value = Resources.xGetNameFromID(dr["xPResID"].ToString());
// xRate is converted from the column value itself rather than from its string form. A NULL reaches
// Convert as DBNull and throws InvalidCastException, which the catch handles like the other
// failures.
row[6].Value = Convert.ToDouble(dr["xRate"]);
row[7].Value = dr["xDate"].ToString();
row[8].Value = dr["xStyle"].ToString();
row[9].Value = dr["xCompName"].ToString();
row[10].Value = dr["MCName"].ToString();
row[11].Value = dr["ServerName"].ToString();
row[12].Value = dr["DelTimeStamp"].ToString();
row[13].Value = dr["DelUserID"].ToString();
      }
     }
     return;
     } catch(Exception) {
       return;
     } finally {
  SpSh.Document.EndUpdate();
     }

   }


   }

}
