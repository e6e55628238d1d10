/*
 * Runs frmDownloadAndInstall as the main window of a single-threaded apartment Windows Forms loop.
 */
using System;
using System.Windows.Forms;

namespace BririRia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmDownloadAndInstall());
        }
    }
}
