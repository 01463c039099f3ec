using System.Windows.Forms;

namespace CQBClasses
{
    public partial class BaseFunctions
    {
        public class Pop
        {
            /// <summary>
            /// The drawing line weights (hundredths of a millimetre) by the names the line
            /// properties store, for example "LW_50".
            /// </summary>
            public static void LineWeights(ComboBox cmb)
            {
                int[] xWeights = { 0, 5, 9, 13, 15, 18, 20, 25, 30, 35, 40, 50, 53, 60, 70, 80, 90, 100, 106, 120, 140, 158, 200, 211 };
                cmb.Items.Clear();
                for (int i = 0; i < xWeights.Length; i++)
                {
                    cmb.Items.Add("LW_" + xWeights[i].ToString());
                }
            }
        }
    }
}
