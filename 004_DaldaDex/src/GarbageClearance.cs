/*
 * Removes leftover database records for one named table by routing the name to that table's own
 * xDelGarbage routine, passing along the worksheet and open SQL connection it was given. The
 * dispatcher holds no state, so each call stands alone and the table-specific classes do the
 * actual deletion.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

using DevExpress.Spreadsheet;

using CQDataAccess;

namespace DaldaDex
{
    public class GarbageClearance
    {
        public static void xClearGarbageAll(Worksheet xWS, SqlConnection dbConn, List<string> xTBName)
        {
        }
        
        /// <summary>
        /// Picks the cleanup routine by an exact, case-sensitive match on xTBName, testing the
        /// names top to bottom; a null name matches none of them and reaches the final else. The
        /// worksheet is not read here, only handed on, and every routine except the monthly
        /// planning one receives it.
        /// </summary>
        public static void xClearGarbage(Worksheet xWS, SqlConnection dbConn, string xTBName)
        {
            // Any exception from a called routine, or from the message box, is caught and dropped,
            // so the caller gets no sign that a cleanup failed.
            try
            {
                // ItemQuantity, ItemQuantityByLBD, StQuants, ResQtys, RepSchGMajor, WFCH and
                // BreakCH have branches with no body: they are recognised, so they avoid the
                // 'UnDefined.' message, yet no routine runs for them.
                if (xTBName == "ItemQuantity")
                {
                }
                else if (xTBName == "ItemQuantityByLBD")
                {
                }
                else if (xTBName == "StQuants")
                {
                }
                else if (xTBName == "AnnoSetups")
                {
                    AnnoSetups.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "AnnoContentSetup")
                {
                    AnnoContentSetups.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "Phase")
                {
                    Phases.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "PhaseDetails")
                {
                    PhaseDetails.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "Structures")
                {
                    Structures.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "Item")
                {
                    // Item and the later Resource name both lead to Resources.xDelGarbage, so
                    // either name gives the same cleanup.
                    Resources.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "ItemRate")
                {
                    ItemRates.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "WorkFront")
                {
                    WorkFronts.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "Units")
                {
                    Units.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "WFItem")
                {
                    WFItems.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "Resource")
                {
                    Resources.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "ResourceComposition")
                {
                    ResCompositions.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "ResQtys")
                {
                }
                else if (xTBName == "Processors")
                {
                    Processors.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "RPLBD")
                {
                    ProcLBDs.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "Subsets")
                {
                    SSs.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "StWF")
                {
                    STWFs.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "WorkComplete")
                {
                    WorkCompletes.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "MonthlyPercentPlanning")
                {
                    // Unlike the other routines, this one is called with the connection alone.
                    MoPlanWSs.xDelGarbage(dbConn);
                }
                else if (xTBName == "RepSchGMajor")
                {
                }
                else if (xTBName == "RepSchGMinor")
                {
                    ItemMajorMinors.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "WFCH" || xTBName == "BreakCH")
                {
                }
                else if (xTBName == "ResRates")
                {
                    ResRates.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "StockYard")
                {
                    Locations.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "StockYard-Res")
                {
                    SYRess.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "PrjIDC")
                {
                    PrjIDCs.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "BaseCHS")
                {
                    BaseCHS.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "ReportDefs")
                {
                    ReportDefs.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "ResTraForms")
                {
                    RTFormDef36s.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "STParam")
                {
                    STParams.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "InDirectCostMasters")
                {
                    // The InDirectCostMasters name maps to PrjIDCMonthlys, not to PrjIDCs, which
                    // serves PrjIDC above.
                    PrjIDCMonthlys.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "StyleRT")
                {
                    // StyleRT and StyleDERT both use RTFormDef912s, while ResTraForms uses the
                    // separate RTFormDef36s.
                    RTFormDef912s.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "StyleDERT")
                {
                    RTFormDef912s.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "ResTransfer")
                {
                    ResTransfers.xDelGarbage(xWS, dbConn);
                }
                else if (xTBName == "RepDefCustom")
                {
                    RepDefCustoms.xDelGarbage(xWS, dbConn);
                }
                else
                {
                    // Only a name that no branch matches, null included, reaches this modal
                    // message; it does not name the table, and no routine runs.
                    MessageBox.Show("UnDefined.");
                }
            }
            catch
            {
            }
        }
    }
}
