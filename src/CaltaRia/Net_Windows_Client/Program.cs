/*
 * Runs the client's main form, frmMain, on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace CaltaRia.Net_Windows_Client
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
