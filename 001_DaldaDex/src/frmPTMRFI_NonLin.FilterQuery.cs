/*
 * Turns the form's filter tree into exactly one DL_A_Tasks query and returns that query's task
 * list. xGetData tests four selectors in a fixed nesting: the Item node, then the WF node, then
 * the mDateRange field, then the ST node. That allows up to 3 × 3 × 4 × 3 = 108 distinct calls.
 * Besides its parameters, it reads state held elsewhere in the form: the TVFilter node texts,
 * mDateRange and the gCur selection, all of which must be set before the call. Set members come
 * from SSs, and the all-items list comes from Resources. Every path ends in a plain list, so
 * success, no match and failure all look alike to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using Microsoft.Data.SqlClient;
using ArgumentException = System.ArgumentException;
using Task = System.Threading.Tasks.Task;
using StringAlignment = System.Drawing.StringAlignment;
using TreeNode = System.Windows.Forms.TreeNode;
using View = System.Windows.Forms.View;

#pragma warning disable CS0168, CS0219

namespace DaldaDex
{
	public partial class frmPTMRFI_NonLin : Form
	{

#region Methods

		/// <summary>
		/// Picks one data-layer query from the Item, WF and ST filter nodes and the date mode, and
		/// returns its tasks. The three node texts are matched by substring, so the order of the
		/// checks decides which branch wins. Every path that finds no matching combination ends in
		/// an empty list, and so does any exception. Callers therefore cannot tell "no rows" from
		/// "bad filter" or "query failed".
		/// </summary>
		private List<CQBClasses.Task> xGetData(SqlConnection DBConn, 
                                               string xDateFrom, 
                                               string xDateTo, 
                                               string mSTID39, 
                                               string xSQL_Suffix)
		{
			// Everything is inside one try, so a missing node in TVFilter.Nodes or a short id
			// string also ends in the catch below. The user then sees an empty report instead of
			// an error.
			try {
				// Every query below receives DBConn first and gCur.PhID2 second, and takes
				// xSQL_Suffix unchanged as its last argument. The method itself never opens,
				// closes or disposes DBConn, so the caller owns the connection's state for the
				// whole call.
				List<CQBClasses.Task> xRecs = new List<CQBClasses.Task>();
				// The Contains checks run in a fixed order: "Single", then "SS", then "All". If a
				// node's text holds more than one of these words, the first one checked wins.
				if (TVFilter.Nodes["Item"].Text.Contains("Single")) {
					// Single-item paths pass this one id string. The SS paths further down pass a
					// member list, and the All paths pass no item at all, so the item argument's
					// shape tells the three query families apart.
					string item = gCur.ItemID9;
					// The WF node is tested only after the Item node has matched, in the same
					// Single, SS, All order. Contains is an ordinal, case-sensitive test, so a
					// text holding "single" in lower case matches nothing and falls to the final
					// empty return.
					if (TVFilter.Nodes["WF"].Text.Contains("Single")) {
						// gCur.WFID9 is read only in the Single-WF branches. The SS branches read
						// gCur.WFSSID9 instead, so each current value must be set for its own
						// mode.
						string sWF = gCur.WFID9;
						// mDateRange must be exactly "Day", "Month", "Range" or "All", compared
						// case-sensitively. Any other value falls through every branch and returns
						// an empty list.
						if (mDateRange == "Day") {
							// Within each date mode the status node is checked in the order
							// "Single", "Type", "All". The first match returns immediately.
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// Day mode passes only xDateFrom, and xDateTo is ignored.
								return DL_A_Tasks.NonLin_SI_SWF_Date_STId 
									(DBConn, gCur.PhID2, item, sWF, xDateFrom, mSTID39, xSQL_Suffix);
								
							}
							// This check runs only when the ST text lacks "Single". A text that
							// contains both "Single" and "Type" therefore takes the id query
							// above, not this one.
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								// Every Type path in the method slices mSTID39 the same way, so
								// all type queries receive the same three-character prefix for the
								// same status id. A full id is passed only on the Single-status
								// paths.
								return DL_A_Tasks.NonLin_SI_SWF_Date_STType
									(DBConn, gCur.PhID2, item, sWF, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							// The inner checks have no else. If the ST text holds none of the
							// three words, none of these returns fires, and control leaves the
							// date chain to reach the final empty list.
							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								// The status-All call takes no status argument, so mSTID39 is not
								// read here and its length does not matter.
								return DL_A_Tasks.NonLin_SI_SWF_Date_STAll
									(DBConn, gCur.PhID2, item, sWF, xDateFrom, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Month") {
							// Month repeats the Single, Type, All order of Day. Only the form of
							// the date argument changes.
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// Month mode keeps only the first six characters of xDateFrom. For
								// example, an eight-character "yyyyMMdd" value becomes "yyyyMM".
								// xDateFrom must therefore have at least six characters, or
								// Substring throws and the catch returns an empty list.
								return DL_A_Tasks.NonLin_SI_SWF_Month_STId 
									(DBConn, gCur.PhID2, item, sWF , xDateFrom.Substring(0, 6),
								                                                 mSTID39, xSQL_Suffix);

							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								// Type mode passes only the first three characters of mSTID39. For
								// example, "ABC123456" gives "ABC". mSTID39 must hold at least
								// three characters.
								return DL_A_Tasks.NonLin_SI_SWF_Month_STType 
									(DBConn, gCur.PhID2, item, sWF , xDateFrom.Substring(0, 6),
								                                                 mSTID39.Substring(0, 3), xSQL_Suffix);
								
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								// Substring(0, 6) runs while the arguments are built, so a short
								// xDateFrom fails here even though this status-All query reads no
								// status.
								return DL_A_Tasks.NonLin_SI_SWF_Month_STAll 
									(DBConn, gCur.PhID2, item, sWF, xDateFrom.Substring(0, 6), xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Range") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// Range mode passes both bounds as they stand. No order between
								// xDateFrom and xDateTo is checked here.
								return DL_A_Tasks.NonLin_SI_SWF_DateFromTo_STId 
									(DBConn, gCur.PhID2, item, sWF, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
								 
							}
							// Range with a type filter pairs both unchecked bounds with the
							// three-character status prefix.
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_SI_SWF_DateFromTo_STType
									(DBConn, gCur.PhID2, item, sWF, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								// Status All over a range narrows the result by phase, item, sWF
								// and the two bounds only.
								return DL_A_Tasks.NonLin_SI_SWF_DateFromTo_STAll
									(DBConn, gCur.PhID2, item, sWF, xDateFrom, xDateTo, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "All") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// Date "All" passes no date at all, so xDateFrom and xDateTo are
								// not read on these paths.
								return DL_A_Tasks.NonLin_SI_SWF_DateAll_STId 
									(DBConn, gCur.PhID2, item, sWF, mSTID39, xSQL_Suffix);

							}

							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								// No date is sliced on this path, so a status id shorter than
								// three characters is the only input that can throw here.
								return DL_A_Tasks.NonLin_SI_SWF_DateAll_STType
									(DBConn, gCur.PhID2, item, sWF, mSTID39.Substring(0, 3), xSQL_Suffix);
								
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								// Date All with status All is the widest single-item, single-WF
								// query: phase, item, sWF and xSQL_Suffix are its whole filter.
								return DL_A_Tasks.NonLin_SI_SWF_DateAll_STAll(DBConn, gCur.PhID2, item, sWF, xSQL_Suffix);
							}
						}
					} 
					else if (TVFilter.Nodes["WF"].Text.Contains("SS")) {
						// The selected work-front set is expanded into its member ids before
						// filtering.
						List<string> lstWFID = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9);
						// Only members whose fourth character is '2' are kept. An id shorter than
						// four characters makes Substring throw, which ends in the catch. If no
						// member qualifies, the query receives an empty list.
						lstWFID = lstWFID.FindAll(p => p.Substring(3, 1) == "2");
						// The same four-way date chain follows as in the Single-WF branch, with
						// lstWFID taking the place that sWF held there.
						if (mDateRange == "Day") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// lstWFID is passed as filtered above, so this call never sees set
								// members whose fourth character is not '2'.
								return DL_A_Tasks.NonLin_SI_MWF_Date_STId
									(DBConn, gCur.PhID2, item, lstWFID, xDateFrom, mSTID39, xSQL_Suffix);

							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_SI_MWF_Date_STType
									(DBConn, gCur.PhID2, item, lstWFID, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
								
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_SI_MWF_Date_STAll
									(DBConn, gCur.PhID2, item, lstWFID, xDateFrom, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Month") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// The cut counts characters, not date parts. An unseparated
								// yyyyMMdd value gives yyyyMM, but a value written as yyyy-MM-dd
								// would give yyyy-M, so the month key is right only when xDateFrom
								// carries no separators.
								return DL_A_Tasks.NonLin_SI_MWF_Month_STId
									(DBConn, gCur.PhID2, item, lstWFID, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_SI_MWF_Month_STType
									(DBConn, gCur.PhID2, item, lstWFID, xDateFrom.Substring(0, 6),
								             mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_SI_MWF_Month_STAll
									(DBConn, gCur.PhID2, item, lstWFID, xDateFrom.Substring(0, 6), xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Range") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// Both range bounds reach the query as given. The only change made
								// to any argument on this path is the WF filter applied above.
								return DL_A_Tasks.NonLin_SI_MWF_DateFromTo_STId
									(DBConn, gCur.PhID2, item, lstWFID,
                                                 xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_SI_MWF_DateFromTo_STType
									(DBConn, gCur.PhID2, item, lstWFID,
									             xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_SI_MWF_DateFromTo_STAll
									(DBConn, gCur.PhID2, item, lstWFID, xDateFrom, xDateTo, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "All") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// Date All in the set branch passes neither bound, so xDateFrom
								// and xDateTo have no effect on this result.
								return DL_A_Tasks.NonLin_SI_MWF_DateAll_STId
									(DBConn, gCur.PhID2, item, lstWFID, mSTID39, xSQL_Suffix);

							}

							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								// The type prefix is the only string sliced on this path, so a
								// status id shorter than three characters is the only input that
								// can throw here.
								return DL_A_Tasks.NonLin_SI_MWF_DateAll_STType
									(DBConn, gCur.PhID2, item, lstWFID, mSTID39.Substring(0, 3), xSQL_Suffix);
								
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_SI_MWF_DateAll_STAll
									(DBConn, gCur.PhID2, item, lstWFID, xSQL_Suffix);
								
							}
						}
					} 
					else if (TVFilter.Nodes["WF"].Text.Contains("All")) {
						// lstAllWF is not passed to any call below. The AWF queries take no
						// work-front argument.
						List<string> lstAllWF = WorkFronts.xGetList6().Select(p => p.xID).ToList();
						// The AWF calls drop the WF argument entirely, so each takes one parameter
						// fewer than its SWF and MWF counterpart.
						if (mDateRange == "Day") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								return DL_A_Tasks.NonLin_SI_AWF_Date_STId
									(DBConn, gCur.PhID2, item, xDateFrom, mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								// The argument order is item, day, status prefix, matching the SWF
								// call with the WF slot removed.
								return DL_A_Tasks.NonLin_SI_AWF_Date_STType
									(DBConn, gCur.PhID2, item, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_SI_AWF_Date_STAll
									(DBConn, gCur.PhID2, item, xDateFrom, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Month") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// The Month key is cut the same way as in the other WF modes, so
								// all three WF modes agree on it for a given xDateFrom.
								return DL_A_Tasks.NonLin_SI_AWF_Month_STId
									(DBConn, gCur.PhID2, item, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_SI_AWF_Month_STType
									(DBConn, gCur.PhID2, item, xDateFrom.Substring(0, 6),
									             mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_SI_AWF_Month_STAll
									(DBConn, gCur.PhID2, item, xDateFrom.Substring(0, 6), xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Range") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// This is the Range form without any WF scope: item, both bounds
								// and the full status id.
								return DL_A_Tasks.NonLin_SI_AWF_DateFromTo_STId
									(DBConn, gCur.PhID2, item, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_SI_AWF_DateFromTo_STType
									(DBConn, gCur.PhID2, item, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_SI_AWF_DateFromTo_STAll
									(DBConn, gCur.PhID2, item, xDateFrom, xDateTo, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "All") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// With no date and no WF, this query is narrowed by item and full
								// status id alone, besides the phase.
								return DL_A_Tasks.NonLin_SI_AWF_DateAll_STId
									(DBConn, gCur.PhID2, item, mSTID39, xSQL_Suffix);

							}

							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_SI_AWF_DateAll_STType
									(DBConn, gCur.PhID2, item, mSTID39.Substring(0, 3), xSQL_Suffix);
								
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								// Status All here leaves only the phase, the single item and
								// xSQL_Suffix to narrow the result.
								return DL_A_Tasks.NonLin_SI_AWF_DateAll_STAll
									(DBConn, gCur.PhID2, item, xSQL_Suffix);
								
							}
						}
					}
				}
				else if (TVFilter.Nodes["Item"].Text.Contains("SS")) {
					// The item set is expanded into its member ids. Unlike the work-front sets,
					// these members are not filtered by any character.
					List<string> lstItemID = SSs.xGetLstSSMemberID_BySSID(gCur.ItemSSID);
					// Set-item paths test the WF node in the same order as the single-item branch.
					// lstItemID is passed as built, even when the set has no members.
					if (TVFilter.Nodes["WF"].Text.Contains("Single")) {
						// gCur.WFID9 again supplies the one WF id, and the MI_SWF queries pair it
						// with the whole item list.
						string sWF = gCur.WFID9;
						if (mDateRange == "Day") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// MI queries take lstItemID where SI queries took the single item
								// string. Otherwise the argument order matches the SI_SWF calls
								// one for one.
								return DL_A_Tasks.NonLin_MI_SWF_Date_STId
									(DBConn, gCur.PhID2, lstItemID, sWF, xDateFrom, mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_MI_SWF_Date_STType
									(DBConn, gCur.PhID2, lstItemID, sWF, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_MI_SWF_Date_STAll
									(DBConn, gCur.PhID2, lstItemID, sWF, xDateFrom, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Month") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// The month key and the full status id follow the item list and
								// sWF, as in the SI Month calls.
								return DL_A_Tasks.NonLin_MI_SWF_Month_STId
									(DBConn, gCur.PhID2, lstItemID, sWF, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_MI_SWF_Month_STType
									(DBConn, gCur.PhID2, lstItemID, sWF, xDateFrom.Substring(0, 6),
									             mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_MI_SWF_Month_STAll
									(DBConn, gCur.PhID2, lstItemID, sWF, xDateFrom.Substring(0, 6), xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Range") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// This Range call keeps both bounds unchecked, exactly as in the
								// single-item branch.
								return DL_A_Tasks.NonLin_MI_SWF_DateFromTo_STId
									(DBConn, gCur.PhID2, lstItemID, sWF, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_MI_SWF_DateFromTo_STType
									(DBConn, gCur.PhID2, lstItemID, sWF, xDateFrom, xDateTo,
									             mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_MI_SWF_DateFromTo_STAll
									(DBConn, gCur.PhID2, lstItemID, sWF, xDateFrom, xDateTo, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "All") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// With date All, only the item list, sWF and the full status id
								// narrow this query.
								return DL_A_Tasks.NonLin_MI_SWF_DateAll_STId
									(DBConn, gCur.PhID2, lstItemID, sWF, mSTID39, xSQL_Suffix);

							}

							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_MI_SWF_DateAll_STType
									(DBConn, gCur.PhID2, lstItemID, sWF, mSTID39.Substring(0, 3), xSQL_Suffix);
								
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								// This is the widest MI_SWF query: phase, item list, sWF and
								// xSQL_Suffix only.
								return DL_A_Tasks.NonLin_MI_SWF_DateAll_STAll
									(DBConn, gCur.PhID2, lstItemID, sWF, xSQL_Suffix);
								
							}
						}
					} 
					else if (TVFilter.Nodes["WF"].Text.Contains("SS")) {
						// The WF set is expanded again by a fresh call with gCur.WFSSID9. Nothing
						// is shared with the single-item branch's list.
						List<string> lstWFID = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9);
						// This is the same fourth-character rule as in the single-item branch. For
						// example, an id ABC2XYZ is kept and ABC1XYZ is dropped, because
						// Substring(3, 1) reads the character at index 3.
						lstWFID = lstWFID.FindAll(p => p.Substring(3, 1) == "2");
						// The MI_MWF calls take both lists, items first and WFs second, followed
						// by the date and status arguments.
						if (mDateRange == "Day") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								return DL_A_Tasks.NonLin_MI_MWF_Date_STId
									(DBConn, gCur.PhID2, lstItemID, lstWFID, xDateFrom, mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_MI_MWF_Date_STType
									(DBConn, gCur.PhID2, lstItemID, lstWFID, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_MI_MWF_Date_STAll
									(DBConn, gCur.PhID2, lstItemID, lstWFID, xDateFrom, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Month") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// The month key is cut before the call, so a short xDateFrom ends
								// in the catch even though both lists were already built.
								return DL_A_Tasks.NonLin_MI_MWF_Month_STId
									(DBConn, gCur.PhID2, lstItemID, lstWFID, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_MI_MWF_Month_STType
									(DBConn, gCur.PhID2, lstItemID, lstWFID, xDateFrom.Substring(0, 6),
									             mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_MI_MWF_Month_STAll
									(DBConn, gCur.PhID2, lstItemID, lstWFID, xDateFrom.Substring(0, 6), xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Range") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// Both lists and both range bounds are passed through together. No
								// order between xDateFrom and xDateTo is enforced for set queries
								// either.
								return DL_A_Tasks.NonLin_MI_MWF_DateFromTo_STId
									(DBConn, gCur.PhID2, lstItemID, lstWFID, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
								
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_MI_MWF_DateFromTo_STType
									(DBConn, gCur.PhID2, lstItemID, lstWFID, xDateFrom, xDateTo,
									             mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_MI_MWF_DateFromTo_STAll
									(DBConn, gCur.PhID2, lstItemID, lstWFID, xDateFrom, xDateTo, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "All") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// With no date, this set-by-set query is narrowed by the two lists
								// and the full status id.
								return DL_A_Tasks.NonLin_MI_MWF_DateAll_STId
									(DBConn, gCur.PhID2, lstItemID, lstWFID, mSTID39, xSQL_Suffix);

							}

							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_MI_MWF_DateAll_STType
									(DBConn, gCur.PhID2, lstItemID, lstWFID, mSTID39.Substring(0, 3), xSQL_Suffix);
								
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_MI_MWF_DateAll_STAll
									(DBConn, gCur.PhID2, lstItemID, lstWFID, xSQL_Suffix);
								
							}
						}
					} 
					else if (TVFilter.Nodes["WF"].Text.Contains("All")) {
						List<string> lstAllWF = WorkFronts.xGetList6().Select(p => p.xID).ToList();
						// The MI_AWF calls keep the item list but take no WF argument.
						if (mDateRange == "Day") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								return DL_A_Tasks.NonLin_MI_AWF_Date_STId
									(DBConn, gCur.PhID2, lstItemID, xDateFrom, mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_MI_AWF_Date_STType
									(DBConn, gCur.PhID2, lstItemID, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_MI_AWF_Date_STAll
									(DBConn, gCur.PhID2, lstItemID, xDateFrom, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Month") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// The item list is followed directly by the month key, with no WF
								// value between them.
								return DL_A_Tasks.NonLin_MI_AWF_Month_STId
									(DBConn, gCur.PhID2, lstItemID, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_MI_AWF_Month_STType
									(DBConn, gCur.PhID2, lstItemID, xDateFrom.Substring(0, 6),
									             mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_MI_AWF_Month_STAll
									(DBConn, gCur.PhID2, lstItemID, xDateFrom.Substring(0, 6), xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Range") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// This Range form has items but no WF scope: item list, both
								// bounds and the full status id.
								return DL_A_Tasks.NonLin_MI_AWF_DateFromTo_STId
									(DBConn, gCur.PhID2, lstItemID, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_MI_AWF_DateFromTo_STType
									(DBConn, gCur.PhID2, lstItemID, xDateFrom, xDateTo,
									             mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_MI_AWF_DateFromTo_STAll
									(DBConn, gCur.PhID2, lstItemID, xDateFrom, xDateTo, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "All") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// With date All and no WF scope, only the item list and the full
								// status id narrow this query.
								return DL_A_Tasks.NonLin_MI_AWF_DateAll_STId
									(DBConn, gCur.PhID2, lstItemID, mSTID39, xSQL_Suffix);

							}

							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_MI_AWF_DateAll_STType
									(DBConn, gCur.PhID2, lstItemID, mSTID39.Substring(0, 3), xSQL_Suffix);
								
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_MI_AWF_DateAll_STAll
									(DBConn, gCur.PhID2, lstItemID, xSQL_Suffix);
								
							}
						}
					}	
				}
				else if (TVFilter.Nodes["Item"].Text.Contains("All")) {
					// "All items" is built from every resource whose id starts with '2'. An empty
					// xID makes Substring throw, and the catch returns an empty list.
					List<string> lstItemID = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "2")
					                 				  .Select(p => p.xID).ToList();
					// The AI queries below receive no item argument, so lstItemID is not read on
					// these paths.
					if (TVFilter.Nodes["WF"].Text.Contains("Single")) {
						// Under all items with a single WF, sWF is the only scope argument besides
						// the phase.
						string sWF = gCur.WFID9;
						if (mDateRange == "Day") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								return DL_A_Tasks.NonLin_AI_SWF_Date_STId
									(DBConn, gCur.PhID2, sWF, xDateFrom, mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								// The AI_SWF_Date_STType call takes sWF, the day and the status
								// prefix. No item value is passed.
								return DL_A_Tasks.NonLin_AI_SWF_Date_STType
									(DBConn, gCur.PhID2,sWF , xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_AI_SWF_Date_STAll
									(DBConn, gCur.PhID2, sWF, xDateFrom, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Month") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// The month key follows sWF directly here, because the AI calls
								// have no item slot.
								return DL_A_Tasks.NonLin_AI_SWF_Month_STId
									(DBConn, gCur.PhID2, sWF, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_AI_SWF_Month_STType
									(DBConn, gCur.PhID2, sWF, xDateFrom.Substring(0, 6),
									             mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_AI_SWF_Month_STAll
									(DBConn, gCur.PhID2, sWF, xDateFrom.Substring(0, 6), xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Range") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// Both bounds pass unchanged alongside sWF and the full status id.
								return DL_A_Tasks.NonLin_AI_SWF_DateFromTo_STId
									(DBConn, gCur.PhID2, sWF, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_AI_SWF_DateFromTo_STType
									(DBConn, gCur.PhID2, sWF, xDateFrom, xDateTo,
									             mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_AI_SWF_DateFromTo_STAll
									(DBConn, gCur.PhID2, sWF, xDateFrom, xDateTo, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "All") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// This query is narrowed only by sWF and the full status id,
								// besides the phase.
								return DL_A_Tasks.NonLin_AI_SWF_DateAll_STId
									(DBConn, gCur.PhID2, sWF, mSTID39, xSQL_Suffix);

							}

							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_AI_SWF_DateAll_STType
									(DBConn, gCur.PhID2, sWF, mSTID39.Substring(0, 3), xSQL_Suffix);
								
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_AI_SWF_DateAll_STAll
									(DBConn, gCur.PhID2, sWF, xSQL_Suffix);
								
							}
						}
					} 
					else if (TVFilter.Nodes["WF"].Text.Contains("SS")) {
						// The WF set is expanded a third time for the all-items branch, again from
						// gCur.WFSSID9.
						List<string> lstWFID = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9);
						// For a member id of exactly four characters, Substring(3, 1) takes its
						// last character. "ABC2" passes, and "ABC1" is dropped.
						lstWFID = lstWFID.FindAll(p => p.Substring(3, 1) == "2");
						// The AI_MWF calls take the filtered WF list as their only scope argument.
						if (mDateRange == "Day") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								return DL_A_Tasks.NonLin_AI_MWF_Date_STId
									(DBConn, gCur.PhID2, lstWFID, xDateFrom, mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_AI_MWF_Date_STType
									(DBConn, gCur.PhID2, lstWFID, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_AI_MWF_Date_STAll
									(DBConn, gCur.PhID2, lstWFID, xDateFrom, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Month") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// The month key follows the WF list directly, because no item
								// argument is passed.
								return DL_A_Tasks.NonLin_AI_MWF_Month_STId
									(DBConn, gCur.PhID2, lstWFID, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_AI_MWF_Month_STType
									(DBConn, gCur.PhID2, lstWFID, xDateFrom.Substring(0, 6),
									             mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_AI_MWF_Month_STAll
									(DBConn, gCur.PhID2, lstWFID, xDateFrom.Substring(0, 6), xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Range") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// Both bounds and the full status id follow the WF list unchanged.
								return DL_A_Tasks.NonLin_AI_MWF_DateFromTo_STId
									(DBConn, gCur.PhID2, lstWFID, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
								
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_AI_MWF_DateFromTo_STType
									(DBConn, gCur.PhID2, lstWFID, xDateFrom, xDateTo,
									             mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_AI_MWF_DateFromTo_STAll
									(DBConn, gCur.PhID2, lstWFID, xDateFrom, xDateTo, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "All") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// With date All, the filtered WF list and the full status id are
								// the only narrowing values besides the phase.
								return DL_A_Tasks.NonLin_AI_MWF_DateAll_STId
									(DBConn, gCur.PhID2, lstWFID, mSTID39, xSQL_Suffix);

							}

							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_AI_MWF_DateAll_STType
									(DBConn, gCur.PhID2, lstWFID, mSTID39.Substring(0, 3), xSQL_Suffix);
								
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_AI_MWF_DateAll_STAll
									(DBConn, gCur.PhID2, lstWFID, xSQL_Suffix);
								
							}
						}
					} 
					else if (TVFilter.Nodes["WF"].Text.Contains("All")) {
						// lstAllWF is built here as well, but the AI_AWF queries receive only the
						// phase, dates, status and suffix.
						List<string> lstAllWF = WorkFronts.xGetList6().Select(p => p.xID).ToList();
						// With items and WFs both All, only the date mode and the ST node decide
						// which query runs.
						if (mDateRange == "Day") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// This is the widest Day query: it filters only by phase
								// gCur.PhID2, the day and the status.
								return DL_A_Tasks.NonLin_AI_AWF_Date_STId
									(DBConn, gCur.PhID2, xDateFrom, mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								// The day and the status prefix are the only filters here apart
								// from the phase.
								return DL_A_Tasks.NonLin_AI_AWF_Date_STType
									(DBConn, gCur.PhID2, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_AI_AWF_Date_STAll
									(DBConn, gCur.PhID2, xDateFrom, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Month") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// Only the month key and the full status id narrow this query,
								// besides the phase.
								return DL_A_Tasks.NonLin_AI_AWF_Month_STId
									(DBConn, gCur.PhID2, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_AI_AWF_Month_STType
									(DBConn, gCur.PhID2, xDateFrom.Substring(0, 6),
									             mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_AI_AWF_Month_STAll
									(DBConn, gCur.PhID2, xDateFrom.Substring(0, 6), xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "Range") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// Both bounds pass unchanged, with no scope argument at all.
								return DL_A_Tasks.NonLin_AI_AWF_DateFromTo_STId
									(DBConn, gCur.PhID2, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
								 
							}
							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_AI_AWF_DateFromTo_STType
									(DBConn, gCur.PhID2, xDateFrom, xDateTo,
									             mSTID39.Substring(0, 3), xSQL_Suffix);
								 
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								return DL_A_Tasks.NonLin_AI_AWF_DateFromTo_STAll
									(DBConn, gCur.PhID2, xDateFrom, xDateTo, xSQL_Suffix);
								
							}
						}
						else if (mDateRange == "All") {
							if (TVFilter.Nodes["ST"].Text.Contains("Single")) {
								// With no date and no scope, the phase, the full mSTID39 and
								// xSQL_Suffix make up the whole filter.
								return DL_A_Tasks.NonLin_AI_AWF_DateAll_STId
									(DBConn, gCur.PhID2, mSTID39, xSQL_Suffix);

							}

							if (TVFilter.Nodes["ST"].Text.Contains("Type")) {
								return DL_A_Tasks.NonLin_AI_AWF_DateAll_STType
									(DBConn, gCur.PhID2, mSTID39.Substring(0, 3), xSQL_Suffix);
								
							}

							if (TVFilter.Nodes["ST"].Text.Contains("All")) {
								// This is the widest query of all: only the phase and xSQL_Suffix
								// narrow the result.
								return DL_A_Tasks.NonLin_AI_AWF_DateAll_STAll
									(DBConn, gCur.PhID2, xSQL_Suffix);
								
							}
						}
					}	
				}
				// This is reached when a node text matches none of "Single", "SS" and "All", or
				// when mDateRange matches no mode.
				return new List<CQBClasses.Task>();
			}
			catch {
				// Any exception from a data-layer call or from the string slicing above lands here
				// and yields an empty list. The exception is not logged or rethrown.
				return new List<CQBClasses.Task>();
			}
		}

#endregion

	}

}
