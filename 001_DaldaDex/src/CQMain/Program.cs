/*
 * Starts the Windows Forms application by opening the main DaldaDex form, and ends quietly if
 * startup or the form throws.
 */
using System;
using System.Windows.Forms;

namespace CQMain
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            try {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new DaldaDex.frmRAMain());
            }
            catch (Exception) {
            }
        }
    }
}
