using System.Windows.Forms;

namespace DaldaDex
{
    public partial class SSs
    {
        /// <summary>
        /// Tree of subsets and their members without the subsets left empty by the filter (the
        /// choice every other caller makes), as MyBookSSs.xPopTV_SS_Members offers it.
        /// </summary>
        public static void xPopTV_SS_Members(TreeView TV, string xSSType, string xLinOrNonLin)
        {
            xPopTV_SS_Members(TV, xSSType, xLinOrNonLin, false);
        }
    }
}
