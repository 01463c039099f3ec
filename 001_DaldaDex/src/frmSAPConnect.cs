/*
 * Imports SAP employees and vendors into the in-memory Processors catalogue and manages processor
 * subsets, across three tabs. On the From SAP tab, Connect stores the project code in mWerkID and
 * runs an employee or vendor query into TVSAP. Add then turns the checked nodes into processors
 * under the "Employees" or "Vendors" groups, with new nine-character IDs. The vendor-by-code tab
 * bulk-loads every vendor that has purchase order lines for the plant, sorted into one group per
 * first letter. When the form closes, the catalogue is uploaded to the project database and the
 * subsets are read again; the last project code is kept in the user registry between runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DrareRel;
using System.Data;
using System.Data.Common;

namespace DaldaDex
{
    public partial class frmSAPConnect : Form
    {
        private string mWerkID = "-";

        public frmSAPConnect()
        {
            InitializeComponent();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                btnConnect.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                // The SAP connection string comes from the SAPConnectionString app setting, or the
                // built-in default when that is absent. It is stored in GVar so that
                // LoadSAPEmployee and LoadSAPVendors can open their own connections from it.
                GVar.ConnString.SAP = System.Configuration.ConfigurationManager.AppSettings["SAPConnectionString"] ?? @"Data Source=203.0.113.10;Network Library=DBMSSOCN;Initial Catalog=MCP;User ID=<db_user>;Password =<db_password>;Connection Timeout=30;";

                mWerkID = txtProjectCode.Text.Trim();

                SqlConnection mConn = new SqlConnection(GVar.ConnString.SAP);

                // If this open throws, the catch returns at once: the tree is left untouched and
                // the project code is not written to the registry.
                mConn.Open();

                if( rbtnEmployee.Checked)
                {
                    LoadSAPEmployee();
                }
                else if( rbtnVendor.Checked)
                {
                    LoadSAPVendors();
                }

               
               mConn.Close();

                // The code is written back only after a successful load, and frmSAPConnect_Load
                // reads it into txtProjectCode the next time the form opens.
                Application.UserAppDataRegistry.SetValue("PrjCode", mWerkID);


             
            }
            catch { return ; }
            finally
            {
                this.Cursor = Cursors.Default;
                btnConnect.Enabled = true;
            }
        }

        private string GetSQL(string xType, string xKey)
        {
            string xSQL = "";
            if (xType == "Mat")
            {
                xSQL = " SELECT MAKT.MATNR AS MATNR, MAKT.MAKTX AS MAKTX, MARA.MEINS AS MEINS ";
                xSQL += " FROM mcp.MAKT ";
                xSQL += " INNER JOIN mcp.MARA ON MAKT.MATNR = MARA.MATNR ";
                xSQL += " INNER JOIN mcp.T023T ON MARA.MATKL= T023T.MATKL ";
                xSQL += " WHERE T023T.MATKL = @Key ";
            }
            else if (xType == "Emp")
            {
                // The WERKS column is aliased as PERSK, so readers that take "PERSK" receive the
                // plant, not the employee group, which comes back as Employee_Group.
                xSQL = " SELECT EH.WERKS  PERSK, EH.PERNR PERNR, EH.ENAME ENAME, EH.PERSK  Employee_Group, DT.STEXT STEXT, EH.ORGEH ORGEH";
                xSQL += " FROM mcp.PA0001 EH ";
                // This is a LEFT JOIN, so employees with no matching HRP1000 row are still
                // returned, with a null STEXT. They read as an empty string and end up together in
                // one group whose name is blank.
                xSQL += " LEFT JOIN mcp.HRP1000 DT ON DT.OBJID = EH.ORGEH AND DT.OTYPE = 'O' AND DT.ENDDA = '99991231' ";
                xSQL += " WHERE  EH.WERKS = @WerkID ";
                if (xKey.Trim() != "")
                {
                    // Case-insensitive substring match on the name. For example, the key "ali"
                    // matches "ALIYA" and "KHALID".
                    xSQL += " AND UPPER( ENAME ) LIKE '%' + UPPER(@Key) + '%' ";
                }
            }
            else if ( xType == "Ser")
            {
                xSQL = "SELECT ASMD.ASNUM AS ASNUM , ASMD.MATKL , ASMD.ASTYP AS ASTYP , ASMD.MEINS AS MEINS ,  ASMDT.ASKTX AS ASKTX ";
                xSQL += "  FROM [mcp].[ASMD] ";
                xSQL += " INNER JOIN [mcp].[ASMDT] ON ASMD.ASNUM = ASMDT.ASNUM ";
            }
            else if (xType == "Equ")
            {
                xSQL = " SELECT EQUZ.EQUNR AS EQUNR, EQUZ.IWERK AS IWERK  , EQKT.EQKTX AS EQKTX , EQUI.EQART AS EQART ";
                xSQL += " FROM [mcp].[EQUZ] ";
                xSQL += " INNER JOIN  [mcp].[EQKT] ON mcp.EQUZ.EQUNR = mcp.EQKT.EQUNR ";
                xSQL += " INNER JOIN  [mcp].[EQUI] ON mcp.EQUZ.EQUNR = mcp.EQUI.EQUNR ";
                xSQL += " WHERE EQUZ.IWERK = @WerkID AND DATBI = '99991231' ";

            }
            else if (xType == "CC")
            {
                xSQL = " SELECT CSKS.GSBER, CSKS.KOSTL AS KOSTL, CSKS.VERAK AS VERK, CSKT.KTEXT AS KTEXT ";
                xSQL += " FROM mcp.CSKS ";
                xSQL += " INNER JOIN  mcp.CSKT ON CSKS.KOSTL = CSKT.KOSTL ";
                xSQL += " WHERE CSKS.GSBER = @WerkID ORDER BY KTEXT ";
            }
            else if (xType == "Ord")
            {
                xSQL = "SELECT  AUFNR, KTEXT FROM mcp.AUFK WHERE WERKS = @WerkID ORDER BY KTEXT ";
            }
            else if (xType == "Item")
            {
                xSQL = "SELECT * FROM mcp.PRHI WHERE UP = @Key";

            }
            else if( xType == "Vendor")
            {
                // Only LIFNR values longer than five characters that do not begin with '0000' are
                // listed.
                xSQL = "SELECT NAME1,LIFNR  FROM mcp.LFA1 WHERE LEN(LIFNR) > 5 AND LEFT(LIFNR,4) != '0000' ";

                if (xKey.Trim() != "")
                {
                    // One key is matched against both the name and the code, so typing part of a
                    // vendor number finds it as well.
                    xSQL += " AND (  UPPER (NAME1) LIKE '%' + UPPER(@Key) + '%'   OR   UPPER (LIFNR) LIKE '%' + UPPER(@Key) + '%' ) ";
                }
            }
            return xSQL;
        }

        /// <summary>
        /// Fills TVSAP with two levels: one group node per distinct STEXT, keyed by ORGEH, and
        /// under it one node per employee, keyed by PERNR with the text "PERNR : ENAME". SaveEmp
        /// later reads that shape, and AddProcessor6And9 parses that text.
        /// </summary>
        private void LoadSAPEmployee()
        {
            SqlConnection mConn = new SqlConnection(GVar.ConnString.SAP);
            try
            {
               this.Cursor = Cursors.WaitCursor;
                
                mConn.Open();

                SqlCommand mCmd = new SqlCommand(GetSQL("Emp", txtSearchKey.Text.Trim()), mConn);
                mCmd.CommandType = CommandType.Text;
                mCmd.Parameters.AddWithValue("@WerkID", mWerkID);
                mCmd.Parameters.AddWithValue("@Key", txtSearchKey.Text.Trim());

                List<Processor> xLstData = new List<Processor>();

                using (SqlDataReader reader = mCmd.ExecuteReader())
                {

                    while (reader.Read())
                    {
                        Processor mData = new Processor();
                        // Processor is used here as a plain row holder. xEMailID carries the org
                        // unit ID and xMobNo the plant, not their usual meaning.
                        mData.xName = reader["ENAME"].ToString();
                        mData.xCode = reader["PERNR"].ToString();
                        mData.xDescription = reader["STEXT"].ToString();
                        mData.xEMailID = reader["ORGEH"].ToString();
                        mData.xMobNo = reader["PERSK"].ToString();
                       
                        xLstData.Add(mData);
                    }
                }

                // Nodes are cleared before BeginUpdate. EndUpdate in the finally block closes the
                // update even when the query fails.
                TVSAP.Nodes.Clear();
                TVSAP.BeginUpdate();

                List<string> xLstGrp = xLstData.Select(p => p.xDescription).Distinct().ToList();
               
                for( int i = 0; i < xLstGrp.Count; i++)
                {
                    
                    // The group's key is taken from the first row with this description. If two
                    // org units share a description, their employees merge under the first unit's
                    // key.
                    Processor mpdata = xLstData.Find(p => p.xDescription == xLstGrp[i]);   


                    TreeNode nodeGrp = TVSAP.Nodes.Add(mpdata.xEMailID , mpdata.xDescription);
                    List<Processor> xLst = xLstData.FindAll(p => p.xDescription == xLstGrp[i]);

                    for ( int j=0; j < xLst.Count; j++) 
                    {
                        // Node keys are looked up only within this group, so the same PERNR is
                        // shown once per group and can still appear in another group.
                        if( nodeGrp.Nodes[xLst[j].xCode] == null)
                        {
                            nodeGrp.Nodes.Add(xLst[j].xCode, xLst[j].xCode + " : " + xLst[j].xName);
                        }
                   }
                }

            }
            catch (Exception err)
            {
               MessageBox.Show(err.Message);
            }
            finally
            {                
               TVSAP.EndUpdate();
               mConn.Close();
               this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills TVSAP with a flat list of "LIFNR : NAME1" nodes keyed by LIFNR, which is the
        /// single-level shape that SaveVendor reads. Any failure leaves the tree as far as it got,
        /// with no message.
        /// </summary>
        private void LoadSAPVendors()
        {
            SqlConnection mConn = new SqlConnection(GVar.ConnString.SAP);
            try
            {
                TVSAP.Nodes.Clear();
                TVSAP.BeginUpdate();

                mConn.Open();
                this.Cursor = Cursors.WaitCursor;
                
                SqlCommand mCmd = new SqlCommand(GetSQL("Vendor", txtSearchKey.Text.Trim()), mConn);               
                mCmd.Parameters.AddWithValue("@WerkID", mWerkID);
                mCmd.Parameters.AddWithValue("@Key", txtSearchKey.Text.Trim());

                using (SqlDataReader reader = mCmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string xName = reader["NAME1"].ToString();
                        string xCode = reader["LIFNR"].ToString();

                        TVSAP.Nodes.Add(xCode, xCode + " : " + xName);
                       
                    }
                }
            }
            catch { return; }
            finally
            {
                TVSAP.EndUpdate();
                mConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// One owner-draw handler for every tree on the form, with the drawing itself done by
        /// BCFunctions.TVDrawNode. A paint exception is dropped so that it cannot escape the paint
        /// cycle.
        /// </summary>
        private void TVEmpSAP_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }

        private void frmSAPConnect_Load(object sender, EventArgs e)
        {
            try
            {
                // TVCQ shows the current Processors catalogue; Add refreshes it after each save.
                Processors.xPopTV(TVCQ);

               txtProjectCode.Text = Application.UserAppDataRegistry.GetValue("PrjCode", "").ToString();

            }
            catch { }
        }

        /// <summary>
        /// Dispatches on the same radio button that chose the query, so the tree shape matches the
        /// save routine: two levels for employees, flat for vendors.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (rbtnEmployee.Checked)
                {
                    SaveEmp();
                }
                else if(rbtnVendor.Checked)
                {
                    SaveVendor();
                }
            }
            catch { }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            
        }

        /// <summary>
        /// An employee is added when either its group node or its own node is checked. A checked
        /// group therefore imports all its members, and a checked group with no children adds
        /// nothing. The catalogue view is rebuilt once, after the whole loop.
        /// </summary>
        private void SaveEmp()
        {

            try
            {
                foreach (TreeNode nd3 in TVSAP.Nodes)
                {
                    foreach ( TreeNode nd6 in  nd3.Nodes)
                    {

                        if ( nd3.Checked || nd6.Checked)
                        {
                          AddProcessor6And9(nd3, nd6);
                        }
                    }

                }

                Processors.xPopTV(TVCQ);

            }
            catch
            {

            }

        }

        /// <summary>
        /// Finds or creates the sub-group named xGrpName under "Employees" and returns the next
        /// free nine-character ID in it. It returns false when "Employees" is missing, when the
        /// group cannot be found even after adding it, or when the group's ID does not start with
        /// the parent's ID.
        /// </summary>
        private bool xGetNewEmpID9(string xGrpName , out string xID9)
        {
            xID9 = "" ;
            try
            {
                Processor mParGrp = new Processor();
                Processor mGrp = new Processor();

                if (!Processors.xGetByName("Employees", out mParGrp))
                {
                    return false;
                }

                if ( !Processors.xGetByName(xGrpName , out mGrp))
                {
                    // The lookup is repeated after the add, because xAdd returns nothing the code
                    // can use to read the new group's ID.
                    Processors.xAdd(mParGrp.xID, xGrpName, xGrpName, "-", "-", xGrpName, "", "");
                }
                
                if( !Processors.xGetByName(xGrpName, out mGrp))
                {
                    return false;
                }

                var xID6 = mGrp.xID;

                // The first three characters of a six-character group ID must equal the parent ID.
                // This rejects a same-named group that sits under another parent.
                if ( xID6.Substring(0,3) != mParGrp.xID) { return false; }

                List<Processor> xLstEmp = Processors.xGetList9(xID6);

                if( xLstEmp.Count == 0 )
                {                    
                    // An empty group starts numbering at the suffix 101. For example, group
                    // "123456" gives "123456101".
                    xID9 = xID6 + "101";
                }
                else
                {
                    // Otherwise the highest existing ID is incremented as an integer. For example,
                    // "123456105" becomes "123456106"; nine digits fit in Int32.
                    Processor mSDIEmp = xLstEmp.OrderByDescending(p => Convert.ToInt32(p.xID)).First();
                    xID9 = (Convert.ToInt32(mSDIEmp.xID) + 1).ToString();
                }

                return true;
            }
            catch { return false; }
        }


        /// <summary>
        /// Only top-level checked nodes are read, which matches the flat tree LoadSAPVendors
        /// builds. Each one goes through AddProcessor9, which skips names already in the catalogue.
        /// </summary>
        private void SaveVendor()
        {
            try
            {

                foreach (TreeNode nd3 in TVSAP.Nodes)
                {  
                        if ( nd3.Checked )
                        {
                         AddProcessor9(nd3);
                       }                   

                }

                Processors.xPopTV(TVCQ);
            }
            catch { }
        }

        /// <summary>
        /// Works like xGetNewEmpID9, but the sub-group is chosen by the upper-cased first letter of
        /// the vendor name. For example, "acme traders" goes under "Vendors_A", which is created
        /// under "Vendors" if it is missing. An empty name throws in Substring and yields false.
        /// </summary>
        private bool xGetNewVendorID9(string xName, out string xID9)
        {
            xID9 = "";
            try
            {
                
                Processor mParGrp = new Processor();
                Processor mGrp = new Processor();

                string xSubGrpName = (xName.Substring(0, 1).ToUpper());

                if (!Processors.xGetByName("Vendors", out mParGrp))
                {
                    return false;
                }



                if (!Processors.xGetByName("Vendors_" + xSubGrpName, out mGrp))
                {
                    Processors.xAdd(mParGrp.xID, "Vendors_" + xSubGrpName, "Vendors_" + xSubGrpName, "-", "-", "Vendors_" + xSubGrpName, "", "");
                }

                if (!Processors.xGetByName("Vendors_" + xSubGrpName, out mGrp))
                {
                    return false;
                }


                string xID6 = mGrp.xID;

                if (xID6.Substring(0, 3) != mParGrp.xID) { return false; }

                List<Processor> xLstEmp = Processors.xGetList9(xID6);

                if (xLstEmp.Count == 0)
                {
                    xID9 = xID6 + "101";
                }
                else
                {
                    Processor mSDIEmp = xLstEmp.OrderByDescending(p => Convert.ToInt32(p.xID)).First();
                    xID9 = (Convert.ToInt32(mSDIEmp.xID) + 1).ToString();
                }

                return true;
            }
            catch { return false; }
        }


        /// <summary>
        /// Adds one employee node as a processor under the group named by its parent node's text.
        /// Nothing is added if an ID cannot be allocated, or if a processor with the cleaned name
        /// already exists.
        /// </summary>
        private void AddProcessor6And9(TreeNode xNode3, TreeNode xNode6)
        {

            try
            {
                var xID9 = "";

                if (xGetNewEmpID9(xNode3.Text.Trim(), out xID9))
                {

                    Processor mParGrp = new Processor();
                    // The first six characters of the new ID are the group's ID, and that is used
                    // to fetch the group record.
                    Processors.xGetByID(xID9.Substring(0, 6), out mParGrp);

                    int xSeqNo = Processors.xGetNewSeqNo();

                    if (mParGrp == null)
                    {
                        mParGrp = new Processor();
                        mParGrp.xID = xID9.Substring(0, 6);
                        var xz = xNode3.Text.Trim().Replace("'", "");
                        xz = xz.Replace(" (", "");
                        xz = xz.Replace(")", "");

                        mParGrp.xName = xz;
                        mParGrp.xDescription = xz;
                        mParGrp.xSeqNo = xSeqNo;

                        Processors.xGetByName(xNode3.Text.Trim(), out mParGrp);


                        if (mParGrp == null)
                        {
                            return;
                        }
                    }


                    var xSrc = xNode6.Text.Trim();
                    // The node text is split at its first colon: the code before it, the name
                    // after it. If a node has no colon, IndexOf returns -1, Substring throws, and
                    // the error is shown in a message box.
                    int i = xSrc.IndexOf(":");

                    string zCode = xSrc.Substring(0, i).Trim().Replace(",", " ").Replace("'", "");
                    zCode = zCode.Replace("(", "");
                    zCode = zCode.Replace(")", "");

                    string zName = xSrc.Substring(i + 1).Trim().Replace(",", " ").Replace("'", "");
                   
                    // Only " (" and ")" are stripped from the name here. "Smith, John (Temp)"
                    // becomes "Smith  JohnTemp", because the comma became a space and the opening
                    // bracket took the space before it.
                    zName = zName.Replace(" (", "");
                    zName = zName.Replace(")", "");

                    xSeqNo = Processors.xGetNewSeqNo();


                    // Duplicates are detected by name, not by code. Two employees with the same
                    // cleaned name keep only the first.
                    if ( !Processors.NameExists(zName))
                    {
                        Processor mNewData = new Processor();
                        mNewData.xID = xID9;
                        mNewData.xCode = zCode;
                        mNewData.xName = zName;
                        mNewData.xDescription = zName;
                        mNewData.xSeqNo = xSeqNo;
                        Processors.xAdd(null, mNewData);
                    }

                }
            }
            catch ( Exception err)
            {
                MessageBox.Show(err.Message);
            }

        }

        /// <summary>
        /// Adds one vendor node as a processor. The name check runs before an ID is allocated, so a
        /// vendor that already exists never creates its letter sub-group.
        /// </summary>
        private void AddProcessor9(TreeNode xNode9)
        {

            try
            {

                var xSrc = xNode9.Text.Trim();
                int i = xSrc.IndexOf(":");

                string zCode = xSrc.Substring(0, i).Trim().Replace(",", " ").Replace("'", "");
                zCode = zCode.Replace("(", "");
                zCode = zCode.Replace(")", "");

                string zName = xSrc.Substring(i + 1).Trim().Replace(",", " ").Replace("'", "");
                // Unlike the employee path, "(" alone is removed here, so "Acme (Pvt)" becomes
                // "Acme Pvt".
                zName = zName.Replace("(", "");
                zName = zName.Replace(")", "");

                if (!Processors.NameExists(zName))
                {
                    string xID9 = "";
                    if (xGetNewVendorID9(zName, out xID9))
                    {
                        int xSeqNo = Processors.xGetNewSeqNo();
                       
                        Processor mNewData = new Processor();
                        mNewData.xID = xID9;
                        mNewData.xCode = zCode;
                        mNewData.xName = zName;
                        mNewData.xDescription = zName;
                        mNewData.xSeqNo = xSeqNo;
                        Processors.xAdd(null, mNewData);
                       
                     }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }

        }

        /// <summary>
        /// The overload used by the vendor-by-code bulk load. The group ID is already known, so the
        /// nine-character ID comes from Processors.xGetNewID9. It returns true also when the name
        /// already exists and nothing was added; false only when an exception was shown.
        /// </summary>
        private bool AddProcessor9(string xID6, string xCode, string xName)
        {

            try
            {


                if (!Processors.NameExists(xName))
                {
                    Processor mNewData = new Processor();
                    mNewData.xID = Processors.xGetNewID9(xID6);
                    mNewData.xCode = xCode;
                    mNewData.xName = xName;
                    mNewData.xDescription = xName;
                    mNewData.xSeqNo = Processors.xGetNewSeqNo();
                    Processors.xAdd(null, mNewData);
                   
                }
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }

        }

        /// <summary>
        /// Clearing TVSAP on a mode switch keeps Add from reading a tree built for the other mode.
        /// </summary>
        private void rbtnEmployee_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TVSAP.Nodes.Clear();
            }
            catch { }
        }

        private void rbtnVendor_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TVSAP.Nodes.Clear();
            }
            catch { }
        }

        private void btnPrjExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        private void frmSAPConnect_FormClosing(object sender, FormClosingEventArgs e)
        {

            // This uses the project database connection, not the SAP one; Processors.UpLoad and
            // SSs.DownLoad both work through it.
            SqlConnection mConn = new SqlConnection(GVar.ConnString.CQPrj); ;

            try
            {
                mConn.Open();

                // The processors added in memory are written to the project database when the form
                // closes, then the subsets are read again. A failure is swallowed, and the close
                // goes ahead.
                Processors.UpLoad(mConn);
                SSs.DownLoad(mConn);


            }
            catch
            { return; }
            finally
            {
                mConn.Close();
            }
        }

        /// <summary>
        /// Each tab switch rebuilds that tab's trees from the in-memory catalogue, so processors
        /// added on another tab appear without a reload. The vendor tab also takes the project code
        /// typed on the From SAP tab.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ( TC.SelectedTab != tabFromSAP)
                {
                    if ( TC.SelectedTab == tabSS)
                    {
                        
                        Processors.xPopTV(TVSSAll);
                        // The subset tree is filtered to the "Processor" subset type, which every
                        // subset handler below also passes.
                        SSs.xPopTV(TVSS, "Processor");

                    }

                    else if( TC.SelectedTab == tabVendorByCode)
                    {
                        Processors.xPopTV(TVVendorRP);
                        txtVendorByCodePrjCode.Text = txtProjectCode.Text.Trim();
                    }
                }

                
            }
            catch { }
        }

        private void btnSSAdd_Click(object sender, EventArgs e)
        {
            SqlConnection mConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                mConn.Open();
            }
            catch { return; }
            finally
            {
                mConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnSSDel_Click(object sender, EventArgs e)
        {
            SqlConnection mConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                mConn.Open();
                // SSs works directly on the selected node of TVSS, using the open project
                // connection.
                SSs.xDeleteSS(mConn, TVSS, "Processor");


            }
            catch { return; }
            finally
            {
                mConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnSSMoveUp_Click(object sender, EventArgs e)
        {
            SqlConnection mConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                mConn.Open();

                // true moves the selected subset up; the down button passes false.
                SSs.xUpOrDown(mConn, TVSS, true, "Processor");

           }
            catch {  return; }
            finally
            {
                mConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnSSMoveDown_Click(object sender, EventArgs e)
        {
            SqlConnection mConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                mConn.Open();

                SSs.xUpOrDown(mConn, TVSS, false, "Processor");

            }
            catch { return; }
            finally
            {
                mConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A double-click on a catalogue node runs the same handler as the "&gt;" button.
        /// </summary>
        private void TVSSAll_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                btnSSAdd_Click(sender, e);
            }
            catch { }
        }

        private void btnVendorByCodeExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        private void btnVendorByCodeConnectToSAP_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads every vendor that has purchase order lines for the typed plant into letter
        /// sub-groups under the "Vendors" group selected in TVVendorRP. The node's Name is used as
        /// a processor ID. A level-1 selection is lifted to its parent, so either the group or one
        /// of its direct children may be selected.
        /// </summary>
        private void btnVendorByCodeSave_Click(object sender, EventArgs e)
        {
            try
            {

                if ( TVVendorRP.SelectedNode == null)
                {
                    MessageBox.Show("Select Vendors Group");
                    return;
                }

                var xID = TVVendorRP.SelectedNode.Name;

                if ( TVVendorRP.SelectedNode.Level == 1)
                {
                    xID = TVVendorRP.SelectedNode.Parent.Name;
                }




                // The resolved ID must belong to the processor named exactly "Vendors"; any other
                // selection stops the save before SAP is contacted.
                if( Processors.xGetByID (xID).xName != "Vendors")
                {
                    MessageBox.Show("Select Vendors Group");
                    return;
                }

                btnVendorByCodeSave.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

               

                GVar.ConnString.SAP = System.Configuration.ConfigurationManager.AppSettings["SAPConnectionString"] ?? @"Data Source=203.0.113.10;Network Library=DBMSSOCN;Initial Catalog=MCP;User ID=<db_user>;Password =<db_password>;Connection Timeout=30;";

                mWerkID = txtVendorByCodePrjCode.Text.Trim();

                SqlConnection mConnSAP = new SqlConnection(GVar.ConnString.SAP);
                mConnSAP.Open();
           
                // DISTINCT, together with the joins through EKKO to EKPO, gives one row per vendor
                // that has at least one line at the plant, however many orders it has.
                SqlCommand mCmdSAP = new SqlCommand("SELECT DISTINCT C.LIFNR AS LIFNR1, NAME1 FROM mcp.LFA1 AS C " +
                                          "INNER JOIN mcp.EKKO AS B ON C.LIFNR = B.LIFNR " +
                                          " INNER JOIN mcp.EKPO AS A ON A.EBELN = B.EBELN " +
                                          " WHERE A.WERKS = @WerkID ", mConnSAP);
                mCmdSAP.CommandType = CommandType.Text;
                mCmdSAP.Parameters.AddWithValue("@WerkID", mWerkID);

                List<V1V2V3> xLstData = new List<V1V2V3>();

                using (SqlDataReader reader = mCmdSAP.ExecuteReader())
                {

                    while (reader.Read())
                    {

                        // Apostrophes become spaces here, so the later cleaning in AddProcessor9
                        // finds none.
                        string xV1 = reader["LIFNR1"].ToString().Replace("'", " ") ;
                        string xV2 = reader["NAME1"].ToString().Replace("'" , " " );

                        xLstData.Add(new V1V2V3(xV1, xV2, 0, true));
                    }
                }


                // The list of letters is built before any group is added. A vendor with an empty
                // name throws in Substring at this point, so the save fails before anything is
                // written.
                List<string> xLst1 = xLstData.Select(p => p.xV2.Substring(0 , 1).ToUpper()).Distinct().OrderBy(p=> p).ToList();

                Processor mPar = new Processor();

                for( int i =0; i < xLst1.Count; i++)
                {
                    if ( !Processors.NameExists("Vendors_" + xLst1[i]))
                    {
                        Processor mAdd = new Processor();
                       // A missing letter group is created with a new six-character ID under the
                       // selected Vendors ID. Its code, name and description are all "Vendors_"
                       // plus the letter, which is the name the lookup below searches for.
                       mAdd.xID = Processors.xGetNewID6(xID);
                        mAdd.xCode = "Vendors_" + xLst1[i];
                        mAdd.xName = "Vendors_" + xLst1[i];
                        mAdd.xDescription = "Vendors_" + xLst1[i];
                        mAdd.xSeqNo = Processors.xGetNewSeqNo();
                        Processors.xAdd(null, mAdd);

                    }

                    string xID6 = "";

                    if ( Processors.xGetIDFromName("Vendors_" + xLst1[i] , out xID6))
                    {
                        // The letter test is the same as when building xLst1, so every vendor
                        // falls into exactly one group, and each group is filled in name order.
                        List<V1V2V3> xLst = xLstData.FindAll(p => p.xV2.Substring(0, 1).ToUpper() == xLst1[i]);
                        xLst = xLst.OrderBy(p => p.xV2).ToList();

                        for ( int j=0; j < xLst.Count; j++)
                        {
                            AddProcessor9(xID6, xLst[j].xV1, xLst[j].xV2);
                        }

                        
                    }


                }

                mConnSAP.Close();

                Processors.xPopTV(TVVendorRP);
                // The tree is rebuilt from the catalogue, and the Vendors node is then looked up
                // by its key among top-level nodes and expanded.
                TVVendorRP.Nodes[xID].Expand();

                Application.UserAppDataRegistry.SetValue("PrjCode", mWerkID);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                btnVendorByCodeSave.Enabled = true;
            }
        }

        /// <summary>
        /// Only top-level nodes are checked. That is enough for both modes: vendors are all
        /// top-level, and SaveEmp takes every child of a checked group.
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode xnd1 in TVSAP.Nodes)  
                {
                    xnd1.Checked = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Both levels are cleared, because an individually checked employee would otherwise still
        /// be saved.
        /// </summary>
        private void btnUnSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode xnd1 in TVSAP.Nodes)
                {
                    xnd1.Checked = false;
                    foreach( TreeNode xnd in xnd1.Nodes)
                    {
                        xnd.Checked = false;
                    }
                }
                TVSAP.CollapseAll();
            }
            catch { }
        }

        private void btnRPSSWrite_Click(object sender, EventArgs e)
        {
            try
            {
                // Both this button and selecting a subset in TVSS write the "Processor" subsets to
                // file through SSs, with the same arguments.
                SSs.WritetoFileByType("Processor", true);
            }
            catch { }
        }

        private void TVSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SSs.WritetoFileByType("Processor", true);
            }
            catch { }
        }
    }
}
