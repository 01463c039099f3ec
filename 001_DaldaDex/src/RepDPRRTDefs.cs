/*
 * Keeps a static in-memory list of named definitions that is loaded from and written back to one
 * XML file through PTMFunctions. Each definition's xVal is a comma-separated list of entries, each
 * a two-character type code followed by a node name. xSave builds that list from a TreeView's
 * top-level nodes and persists it, while the Pop methods rebuild TreeViews from the list,
 * resolving display names through RTFormDef36s.xGetNameFromID. Every public method swallows
 * exceptions, so a failure partway leaves whatever was already done in place.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex;

public class RepDPRRTDefs
{
    private static List<CQBClasses.RepDPRRTDef> mLst = new List<CQBClasses.RepDPRRTDef>();
    private static string mFileNameXML = "RepDPRRTDef.CQD";



    internal static void xXMLSerialize()
    {
        PTMFunctions.xXMLSerialize<CQBClasses.RepDPRRTDef>(mLst, mFileNameXML);
    }

    public static void xDeserialize()
    {
        try
        {
            // If loading throws, mLst keeps its previous contents, which start as an empty list.
            mLst = PTMFunctions.xXMLDeSerialize<CQBClasses.RepDPRRTDef>(mFileNameXML);            
        }
        catch
        {
        }
    }

    public static void xSave(string xName , TreeView TVSel)
    {
        try
        {
            if( TVSel.Nodes.Count == 0 )
            {
                return;
            }

            // Saving under an existing name overwrites that entry's xVal rather than adding a
            // duplicate.
            CQBClasses.RepDPRRTDef tCls = mLst.Find(p => p.xName == xName);

            if( tCls == null )
            {
                tCls = new CQBClasses.RepDPRRTDef();

                if( mLst.Count > 0 )
                {
                    tCls.xSeqNo = mLst.OrderByDescending( p => p.xSeqNo ).First().xSeqNo;
                }

                tCls.xName = xName;
                mLst.Add( tCls );
            }

            string mainType = "";

            for( int i = 0 ; i < TVSel.Nodes.Count; i++)
            {
                string catString = TVSel.Nodes[i].Text;
                int totalLen = catString.Length;
                // Node text is expected to end in the form written by PopTVMembers, e.g. "Amount(
                // RT )", where the last four characters are "RT )", so the code takes "RT". Text
                // shorter than four characters throws, and nothing is saved.
                string type = catString.Substring(totalLen-4 , 2);
                mainType += "," + type + TVSel.Nodes[i].Name;
            }

            // This drops the leading comma, e.g. ",RT12,AB7" becomes "RT12,AB7".
            tCls.xVal = mainType.Substring(1);
                                    
            xXMLSerialize();

        }
        catch
        {
        }

    }



    public static void PopTVNames(TreeView TV)
    {
        try
        {
            TV.Nodes.Clear();

            for( int i = 0 ; i < mLst.Count ; i++)
            {
                TV.Nodes.Add( mLst[i].xName , mLst[i].xName);
            }

        }
        catch
        {
        }

    }


    public static void PopTVMembers(string xName , TreeView TV)
    {
        try
        {
            TV.Nodes.Clear();

            CQBClasses.RepDPRRTDef tls = mLst.Find(p => p.xName == xName);
            
            if( tls == null )
            {
                return;
            }

            List<string> sList = tls.xVal.Split(',').ToList();

            if( sList.Count == 0 )
            {
                return;
            }

            for( int i  = 0 ; i < sList.Count ; i++)
            {
            // Each entry splits into its first two characters as the type and the rest as the ID
            // used for both the node key and the name lookup. An entry shorter than two characters
            // throws, which ends population early.
            string Nm1 = RTFormDef36s.xGetNameFromID(( sList[i] ).Substring(2));
            TV.Nodes.Add( sList[i].Substring(2) , Nm1 + "( " + sList[i].Substring(0,2) + " )" );
            }

        }
        catch
        {
        }

    }

    public static void PopTV(TreeView TV)
    {
        try
        {
            TV.Nodes.Clear();

            for( int i = 0 ; i < mLst.Count ; i++)
            {
                TreeNode tNode = TV.Nodes.Add( mLst[i].xName , mLst[i].xName);

                List<string> sList = mLst[i].xVal.Split(',').ToList();

                if( sList.Count == 0 )
                {
                    return;
                }

                for( int j  = 0 ; j < sList.Count ; j++)
                {
                string Nm1 = RTFormDef36s.xGetNameFromID(( sList[j] ).Substring(2));
                tNode.Nodes.Add( sList[j].Substring(2) , Nm1 + "( " + sList[j].Substring(0,2) + " )" );
                }
            }

        }
        catch
        {
        }

    }

    public static bool GetByName(string xName , out CQBClasses.RepDPRRTDef xT)
    {
        xT = new CQBClasses.RepDPRRTDef();

        try
        {
            // When nothing matches, the caller receives null together with false.
            xT = mLst.Find(p => p.xName == xName);

            if( xT == null )
            {
                return false;
            }
            
            return( true );
        }
        catch
        {
            return( false );
        }
    }    

    

    public static void Delete( TreeView TV )
    {
        try
        {
            if( TV.SelectedNode == null )
            {
                return;
            }

            // The node Name holds the definition name only for top-level nodes added by PopTVNames
            // or PopTV.
            string xName = TV.SelectedNode.Name;

            CQBClasses.RepDPRRTDef tCls = mLst.Find(p => p.xName == xName);
            
            if( tCls == null )
            {
                return;
            }

             if (MessageBox.Show("Are You Sure You Want to Delete ?", "DELETE", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                

            mLst.Remove( tCls );
            
            xXMLSerialize();

            // Afterwards the tree shows names only, even if it was filled by PopTV.
            PopTVNames( TV );
        }
        catch
        {
        }
    }




}
