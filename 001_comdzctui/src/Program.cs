/*
 * Starts the WinForms app: enables visual styles, then runs FrmMain as the main window.
 */
using System;
using System.Windows.Forms;

namespace com.dz.ct.ui
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FrmMain());
        }
    }
}
