/*
 * Fills a DevExpress spreadsheet viewer (mWS inside SPSCDataViewer) with tabular data and drives
 * the TreeView used to browse deleted records. The tree is filled lazily: PopTVForDelData adds
 * child nodes for the selected node by level. DelView opens a connection and passes it and the
 * tree to a two-argument xLoad. The Pop* methods share one pattern: suspend redraw, clear the
 * sheet, write a header in row 1, write one row per record from row 2, then resume redraw in
 * finally. Every method swallows exceptions, so a failure shows up only as a partial or empty
 * sheet or tree.
 */
using Microsoft.Data.SqlClient;

using System.Data;
using System.IO;
using System.Windows.Forms;

namespace DaldaDex;



using CQBClasses;

using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

public partial class frmMyBookRes : Form
{







	/// <summary>
	/// Lists the deleted subset rows whose DelTimeStamp matches the selected tree node and writes
	/// them into mWS.
	/// </summary>
	private void PopMyBookSubset(SqlConnection DBConn, TreeView TV)
	{
		try
		{
			// Counts the data rows written so far; each row goes on sheet row num + 1, below the
			// header.
			int num = 0;
			// Batches all cell writes into one repaint; the finally block pairs it with EndUpdate
			// so the control is not left suspended when the query throws.
			SPSCDataViewer.Document.BeginUpdate();
			// Clears what the last view wrote, so rows from a longer earlier result do not remain
			// under a shorter new one.
			mWS.GetUsedRange().Clear();
			CellRange cellRange = mWS["A1:I1"];
			CellRange cellRangeBase = cellRange[0];
			cellRangeBase.Value = "xType";
			cellRangeBase = cellRange[1];
			cellRangeBase.Value = "xName";
			cellRangeBase = cellRange[2];
			cellRangeBase.Value = "xMemberID";
			cellRangeBase = cellRange[3];
			cellRangeBase.Value = "xSeqNo";
			cellRangeBase = cellRange[4];
			cellRangeBase.Value = "MCName";
			cellRangeBase = cellRange[5];
			cellRangeBase.Value = "ServerName";
			cellRangeBase = cellRange[6];
			cellRangeBase.Value = "DelTimeStamp";
			cellRangeBase = cellRange[7];
			cellRangeBase.Value = "DelUserID";
			// Freezes the top row so the header row stays visible while scrolling.
			mWS.FreezeRows(0);
			SqlCommand sqlCommand = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookSubset WHERE DelTimeStamp = @DelTimeStamp", DBConn);
			sqlCommand.CommandType = CommandType.Text;
			// The first 23 characters of the selected node's text are the timestamp key. A shorter
			// text or no selection throws, and the empty catch leaves only the header on the
			// sheet.
			sqlCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
			using SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
			while (sqlDataReader.Read())
			{
				num++;
				// num is incremented first, so the first record lands in "A2:I2", the second in
				// "A3:I3", and so on; indexes 0 to 7 pick cells left to right.
				cellRange = mWS["A" + (num + 1) + ":I" + (num + 1)];
				cellRangeBase = cellRange[0];
				cellRangeBase.Value = sqlDataReader["xType"].ToString();
				cellRangeBase = cellRange[1];
				cellRangeBase.Value = sqlDataReader["xName"].ToString();
				cellRangeBase = cellRange[2];
				cellRangeBase.Value = sqlDataReader["xMemberID"].ToString();
				cellRangeBase = cellRange[3];
				cellRangeBase.Value = sqlDataReader["xSeqNo"].ToString();
				cellRangeBase = cellRange[4];
				cellRangeBase.Value = sqlDataReader["MCName"].ToString();
				cellRangeBase = cellRange[5];
				cellRangeBase.Value = sqlDataReader["ServerName"].ToString();
				cellRangeBase = cellRange[6];
				cellRangeBase.Value = sqlDataReader["DelTimeStamp"].ToString();
				cellRangeBase = cellRange[7];
				cellRangeBase.Value = sqlDataReader["DelUserID"].ToString();
			}
		}
		catch
		{
		}
		finally
		{
			SPSCDataViewer.Document.EndUpdate();
		}
	}

	/// <summary>
	/// Same flow as PopMyBookSubset, but reads the deleted unit table with its own column set.
	/// </summary>
	private void PopMyBookUnit(SqlConnection DBConn, TreeView TV)
	{
		try
		{
			int num = 0;
			SPSCDataViewer.Document.BeginUpdate();
			mWS.GetUsedRange().Clear();
			CellRange cellRange = mWS["A1:I1"];
			CellRange cellRangeBase = cellRange[0];
			cellRangeBase.Value = "xID";
			cellRangeBase = cellRange[1];
			cellRangeBase.Value = "xName";
			cellRangeBase = cellRange[2];
			cellRangeBase.Value = "xDescription";
			cellRangeBase = cellRange[3];
			cellRangeBase.Value = "xSeqNo";
			cellRangeBase = cellRange[4];
			cellRangeBase.Value = "MCName";
			cellRangeBase = cellRange[5];
			cellRangeBase.Value = "ServerName";
			cellRangeBase = cellRange[6];
			cellRangeBase.Value = "DelTimeStamp";
			cellRangeBase = cellRange[7];
			cellRangeBase.Value = "DelUserID";
			mWS.FreezeRows(0);
			SqlCommand sqlCommand = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookUnit WHERE DelTimeStamp = @DelTimeStamp", DBConn);
			sqlCommand.CommandType = CommandType.Text;
			// Uses the same 23-character prefix of the node text as the timestamp filter, with the
			// same swallowed failure on short text or no selection.
			sqlCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
			using SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
			while (sqlDataReader.Read())
			{
				num++;
				cellRange = mWS["A" + (num + 1) + ":I" + (num + 1)];
				cellRangeBase = cellRange[0];
				cellRangeBase.Value = sqlDataReader["xID"].ToString();
				cellRangeBase = cellRange[1];
				cellRangeBase.Value = sqlDataReader["xName"].ToString();
				cellRangeBase = cellRange[2];
				cellRangeBase.Value = sqlDataReader["xDescription"].ToString();
				cellRangeBase = cellRange[3];
				cellRangeBase.Value = sqlDataReader["xSeqNo"].ToString();
				cellRangeBase = cellRange[4];
				cellRangeBase.Value = sqlDataReader["MCName"].ToString();
				cellRangeBase = cellRange[5];
				cellRangeBase.Value = sqlDataReader["ServerName"].ToString();
				cellRangeBase = cellRange[6];
				cellRangeBase.Value = sqlDataReader["DelTimeStamp"].ToString();
				cellRangeBase = cellRange[7];
				cellRangeBase.Value = sqlDataReader["DelUserID"].ToString();
			}
		}
		catch
		{
		}
		finally
		{
			SPSCDataViewer.Document.EndUpdate();
		}
	}

	/// <summary>
	/// Same flow for the deleted SAP resource-map rows, with seven columns spanning A to H.
	/// </summary>
	private void PopSAPResMap(SqlConnection DBConn, TreeView TV)
	{
		try
		{
			int num = 0;
			SPSCDataViewer.Document.BeginUpdate();
			mWS.GetUsedRange().Clear();
			CellRange cellRange = mWS["A1:H1"];
			CellRange cellRangeBase = cellRange[0];
			cellRangeBase.Value = "xCQID9";
			cellRangeBase = cellRange[1];
			cellRangeBase.Value = "xSAPID";
			cellRangeBase = cellRange[2];
			cellRangeBase.Value = "xSAPDesc";
			cellRangeBase = cellRange[3];
			cellRangeBase.Value = "MCName";
			cellRangeBase = cellRange[4];
			cellRangeBase.Value = "ServerName";
			cellRangeBase = cellRange[5];
			cellRangeBase.Value = "DelTimeStamp";
			cellRangeBase = cellRange[6];
			cellRangeBase.Value = "DelUserID";
			mWS.FreezeRows(0);
			SqlCommand sqlCommand = new SqlCommand("SELECT * FROM dbo.xDel_PTM_SAPResMap WHERE DelTimeStamp = @DelTimeStamp", DBConn);
			sqlCommand.CommandType = CommandType.Text;
			sqlCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
			using SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
			while (sqlDataReader.Read())
			{
				num++;
				// Each data row uses an A–H range, so on row num + 1 indexes 0 to 6 map to the
				// seven headers.
				cellRange = mWS["A" + (num + 1) + ":H" + (num + 1)];
				cellRangeBase = cellRange[0];
				cellRangeBase.Value = sqlDataReader["xCQID9"].ToString();
				cellRangeBase = cellRange[1];
				cellRangeBase.Value = sqlDataReader["xSAPID"].ToString();
				cellRangeBase = cellRange[2];
				cellRangeBase.Value = sqlDataReader["xSAPDesc"].ToString();
				cellRangeBase = cellRange[3];
				cellRangeBase.Value = sqlDataReader["MCName"].ToString();
				cellRangeBase = cellRange[4];
				cellRangeBase.Value = sqlDataReader["ServerName"].ToString();
				cellRangeBase = cellRange[5];
				cellRangeBase.Value = sqlDataReader["DelTimeStamp"].ToString();
				cellRangeBase = cellRange[6];
				cellRangeBase.Value = sqlDataReader["DelUserID"].ToString();
			}
		}
		catch
		{
		}
		finally
		{
			SPSCDataViewer.Document.EndUpdate();
		}
	}

	/// <summary>
	/// Rebuilds the children of the selected tree node on demand. Level 0 nodes get user children
	/// and level 1 nodes get timestamp children.
	/// </summary>
	private void PopTVForDelData()
	{
		SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.MB);
		try
		{
			if (TVDataViewer.SelectedNode != null)
			{
				// Level 2 nodes are leaves, so they are left untouched, and no connection is
				// opened for them.
				if (TVDataViewer.SelectedNode.Level == 2)
				{
					return;
				}
				// Clears the existing children first, so selecting the same node again does not
				// add duplicate entries.
				TVDataViewer.SelectedNode.Nodes.Clear();
				sqlConnection.Open();
				if (TVDataViewer.SelectedNode.Level == 0)
				{
					PopTVUser(sqlConnection, TVDataViewer.SelectedNode);
				}
				else if (TVDataViewer.SelectedNode.Level == 1)
				{
					PopTVTimeStamp(sqlConnection, TVDataViewer.SelectedNode);
				}
				// Closing is reached only on success; any failure in Open or the populate call
				// ends in the empty catch.
				sqlConnection.Close();
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Shows a wait cursor while the selected tree node's data loads through the two-argument xLoad
	/// over a fresh connection.
	/// </summary>
	private void DelView()
	{
		try
		{
			Cursor = Cursors.WaitCursor;
			SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.MB);
			if (TVDataViewer.SelectedNode != null)
			{
				sqlConnection.Open();
				xLoad(sqlConnection, TVDataViewer);
				sqlConnection.Close();
			}
		}
		catch
		{
		}
		finally
		{
			// Runs in finally, so the cursor is restored even when loading fails.
			Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Chooses a loader by table name. Names other than the two listed fall through and leave the
	/// sheet as it is.
	/// </summary>
	private void xLoad(string xTBName)
	{
		try
		{
			switch (xTBName)
			{
			case "PTM_MyBookResource":
				PopMyBookResources(SPSCDataViewer, mWS);
				break;
			case "PTM_MyBookComposition":
				PopMyBookCompositions(SPSCDataViewer, mWS);
				break;
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Static, so it needs the control and worksheet passed in. Writes a three-level resource
	/// hierarchy depth-first: each top-level item from xGetList3, then its children from xGetList6,
	/// each followed by its own children from xGetList9.
	/// </summary>
	public static void PopMyBookResources(SpreadsheetControl SPSCDataViewer, Worksheet xWS)
	{
		try
		{
			int num = 0;
			SPSCDataViewer.Document.BeginUpdate();
			xWS.GetUsedRange().Clear();
			CellRange cellRange = xWS["A1:P1"];
			CellRange cellRangeBase = cellRange[0];
			cellRangeBase.Value = "xID";
			cellRangeBase = cellRange[1];
			cellRangeBase.Value = "xCode";
			cellRangeBase = cellRange[2];
			cellRangeBase.Value = "xName";
			cellRangeBase = cellRange[3];
			cellRangeBase.Value = "xDescription";
			cellRangeBase = cellRange[4];
			cellRangeBase.Value = "xUnitID";
			cellRangeBase = cellRange[5];
			cellRangeBase.Value = "xUnitName";
			cellRangeBase = cellRange[6];
			cellRangeBase.Value = "xRate";
			cellRangeBase = cellRange[7];
			cellRangeBase.Value = "xTimeDependent";
			cellRangeBase = cellRange[8];
			cellRangeBase.Value = "xMultiTask";
			cellRangeBase = cellRange[9];
			cellRangeBase.Value = "xCapacity";
			cellRangeBase = cellRange[10];
			cellRangeBase.Value = "xSeqNo";
			cellRangeBase = cellRange[11];
			cellRangeBase.Value = "V1";
			cellRangeBase = cellRange[12];
			cellRangeBase.Value = "xClubDist";
			// num is shared across all three loops, so children sit directly below their parent.
			// Example: one top item with two children, each having one grandchild, fills row 2
			// with the top item, rows 3–4 with child 1 and its grandchild, and rows 5–6 with child
			// 2 and its grandchild.
			foreach (Resource item in MyBookResS.xGetList3())
			{
				num++;
				cellRange = xWS["A" + (num + 1) + ":P" + (num + 1)];
				cellRangeBase = cellRange[0];
				cellRangeBase.Value = item.xID;
				cellRangeBase = cellRange[1];
				cellRangeBase.Value = item.xCode;
				cellRangeBase = cellRange[2];
				cellRangeBase.Value = item.xName;
				cellRangeBase = cellRange[3];
				cellRangeBase.Value = item.xDescription;
				cellRangeBase = cellRange[4];
				cellRangeBase.Value = item.xUnitID;
				cellRangeBase = cellRange[5];
				// The unit name is not stored on the item; it is looked up from xUnitID for every
				// row.
				cellRangeBase.Value = Units.xGetNameFromID(item.xUnitID);
				cellRangeBase = cellRange[6];
				cellRangeBase.Value = item.xRate;
				cellRangeBase = cellRange[7];
				cellRangeBase.Value = item.xRoundOff;
				cellRangeBase = cellRange[8];
				// Casts xMultiTask to int, so the cell holds its numeric value rather than a name.
				cellRangeBase.Value = (int)item.xMultiTask;
				cellRangeBase = cellRange[9];
				cellRangeBase.Value = item.xCapacity;
				cellRangeBase = cellRange[10];
				cellRangeBase.Value = item.xSeqNo;
				cellRangeBase = cellRange[11];
				cellRangeBase.Value = item.V1;
				cellRangeBase = cellRange[12];
				cellRangeBase.Value = item.xMTDist;
				// Fetches the children of the current top-level item by its xID; an empty list
				// writes no extra rows.
				foreach (Resource item2 in MyBookResS.xGetList6(item.xID))
				{
					num++;
					cellRange = xWS["A" + (num + 1) + ":P" + (num + 1)];
					cellRangeBase = cellRange[0];
					cellRangeBase.Value = item2.xID;
					cellRangeBase = cellRange[1];
					cellRangeBase.Value = item2.xCode;
					cellRangeBase = cellRange[2];
					cellRangeBase.Value = item2.xName;
					cellRangeBase = cellRange[3];
					cellRangeBase.Value = item2.xDescription;
					cellRangeBase = cellRange[4];
					cellRangeBase.Value = item2.xUnitID;
					cellRangeBase = cellRange[5];
					cellRangeBase.Value = Units.xGetNameFromID(item2.xUnitID);
					cellRangeBase = cellRange[6];
					cellRangeBase.Value = item2.xRate;
					cellRangeBase = cellRange[7];
					cellRangeBase.Value = item2.xRoundOff;
					cellRangeBase = cellRange[8];
					cellRangeBase.Value = (int)item2.xMultiTask;
					cellRangeBase = cellRange[9];
					cellRangeBase.Value = item2.xCapacity;
					cellRangeBase = cellRange[10];
					cellRangeBase.Value = item2.xSeqNo;
					cellRangeBase = cellRange[11];
					cellRangeBase.Value = item2.V1;
					cellRangeBase = cellRange[12];
					cellRangeBase.Value = item2.xMTDist;
					// Fetches the grandchildren by the level-2 item's xID; these are the deepest
					// rows written.
					foreach (Resource item3 in MyBookResS.xGetList9(item2.xID))
					{
						num++;
						cellRange = xWS["A" + (num + 1) + ":P" + (num + 1)];
						cellRangeBase = cellRange[0];
						cellRangeBase.Value = item3.xID;
						cellRangeBase = cellRange[1];
						cellRangeBase.Value = item3.xCode;
						cellRangeBase = cellRange[2];
						cellRangeBase.Value = item3.xName;
						cellRangeBase = cellRange[3];
						cellRangeBase.Value = item3.xDescription;
						cellRangeBase = cellRange[4];
						cellRangeBase.Value = item3.xUnitID;
						cellRangeBase = cellRange[5];
						cellRangeBase.Value = Units.xGetNameFromID(item3.xUnitID);
						cellRangeBase = cellRange[6];
						cellRangeBase.Value = item3.xRate;
						cellRangeBase = cellRange[7];
						cellRangeBase.Value = item3.xRoundOff;
						cellRangeBase = cellRange[8];
						cellRangeBase.Value = (int)item3.xMultiTask;
						cellRangeBase = cellRange[9];
						cellRangeBase.Value = item3.xCapacity;
						cellRangeBase = cellRange[10];
						cellRangeBase.Value = item3.xSeqNo;
						cellRangeBase = cellRange[11];
						cellRangeBase.Value = item3.V1;
						cellRangeBase = cellRange[12];
						cellRangeBase.Value = item3.xMTDist;
					}
				}
			}
		}
		catch
		{
		}
		finally
		{
			SPSCDataViewer.Document.EndUpdate();
		}
	}

	/// <summary>
	/// Writes one row per composition from xGetListAll, with no nesting. Parent and child resource
	/// names are looked up by ID for each row.
	/// </summary>
	public static void PopMyBookCompositions(SpreadsheetControl SPSCDataViewer, Worksheet xWS)
	{
		try
		{
			int num = 0;
			SPSCDataViewer.Document.BeginUpdate();
			xWS.GetUsedRange().Clear();
			CellRange cellRange = xWS["A1:P1"];
			CellRange cellRangeBase = cellRange[0];
			cellRangeBase.Value = "xVerID";
			cellRangeBase = cellRange[1];
			cellRangeBase.Value = "xCompName";
			cellRangeBase = cellRange[2];
			cellRangeBase.Value = "xPResID";
			cellRangeBase = cellRange[3];
			cellRangeBase.Value = "xPResName";
			cellRangeBase = cellRange[4];
			cellRangeBase.Value = "xResourceID";
			cellRangeBase = cellRange[5];
			cellRangeBase.Value = "xResourceName";
			cellRangeBase = cellRange[6];
			cellRangeBase.Value = "xCCompName";
			cellRangeBase = cellRange[7];
			cellRangeBase.Value = "xQuantity";
			cellRangeBase = cellRange[8];
			cellRangeBase.Value = "xMFCoeff";
			cellRangeBase = cellRange[9];
			cellRangeBase.Value = "xMFWastage";
			cellRangeBase = cellRange[10];
			cellRangeBase.Value = "xSeqNo";
			foreach (ResComposition item in MyBookCompositions.xGetListAll())
			{
				num++;
				cellRange = xWS["A" + (num + 1) + ":P" + (num + 1)];
				cellRangeBase = cellRange[0];
				cellRangeBase.Value = item.xxID;
				cellRangeBase = cellRange[1];
				cellRangeBase.Value = item.xPCompName;
				cellRangeBase = cellRange[2];
				cellRangeBase.Value = item.xPResID;
				cellRangeBase = cellRange[3];
				// Resolves the parent resource's name from xPResID; the child's name is resolved
				// the same way from xCResID below.
				cellRangeBase.Value = MyBookResS.xGetNameFromID(item.xPResID);
				cellRangeBase = cellRange[4];
				cellRangeBase.Value = item.xCResID;
				cellRangeBase = cellRange[5];
				cellRangeBase.Value = MyBookResS.xGetNameFromID(item.xCResID);
				cellRangeBase = cellRange[6];
				cellRangeBase.Value = item.xCCompName;
				cellRangeBase = cellRange[7];
				cellRangeBase.Value = item.xQuantity;
				cellRangeBase = cellRange[8];
				cellRangeBase.Value = item.xMFCoeff;
				cellRangeBase = cellRange[9];
				cellRangeBase.Value = item.xMFWastage;
				cellRangeBase = cellRange[10];
				cellRangeBase.Value = item.xSeqNo;
			}
		}
		catch
		{
		}
		finally
		{
			SPSCDataViewer.Document.EndUpdate();
		}
	}

	/// <summary>
	/// Derives the resource ID at each level, and for level 3 the composition name, from the
	/// selected node's position in the tree.
	/// </summary>
	private void SetMResID369(TreeView TV)
	{
		try
		{
			// Resets all four values to "-" first, so no selection or an early failure leaves
			// placeholders rather than values from an earlier selection.
			mResId3 = "-";
			mResId6 = "-";
			mResId9 = "-";
			mComp = "-";
			if (TV.SelectedNode == null)
			{
				return;
			}
			if (TV.SelectedNode.Level == 0)
			{
				mResId3 = TV.SelectedNode.Name;
			}
			else if (TV.SelectedNode.Level == 1)
			{
				mResId6 = TV.SelectedNode.Name;
				// A child's node name starts with its parent's ID. For a level 1 node named
				// "123456", the three-character prefix "123" is the level 0 ID.
				mResId3 = mResId6.Substring(0, 3);
			}
			else if (TV.SelectedNode.Level == 2)
			{
				mResId9 = TV.SelectedNode.Name;
				// For a level 2 name "123456789", this gives mResId6 "123456" and then mResId3
				// "123". A name shorter than six characters throws after mResId9 is set, leaving
				// the shorter IDs at "-".
				mResId6 = mResId9.Substring(0, 6);
				mResId3 = mResId9.Substring(0, 3);
			}
			else if (TV.SelectedNode.Level == 3)
			{
				// Level 3 nodes hold a composition rather than an ID, so the IDs come from the
				// parent node's name and the node text becomes mComp.
				mResId9 = TV.SelectedNode.Parent.Name;
				mResId6 = mResId9.Substring(0, 6);
				mResId3 = mResId9.Substring(0, 3);
				mComp = TV.SelectedNode.Text;
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Makes sure the base folder in GVar.Path.Drive and its MyBook subfolder both exist; any I/O
	/// error is swallowed.
	/// </summary>
	private void CheckAndCreateFolderStr()
	{
		try
		{
			string drive = GVar.Path.Drive;
			if (!Directory.Exists(drive))
			{
				Directory.CreateDirectory(drive);
			}
			// Appends the subfolder with a backslash, so it relies on Drive having no trailing
			// separator to avoid a doubled one.
			drive += "\\MyBook";
			if (!Directory.Exists(drive))
			{
				Directory.CreateDirectory(drive);
			}
		}
		catch
		{
		}
	}
}
