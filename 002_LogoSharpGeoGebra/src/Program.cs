/*
 * Entry point: initializes the WinForms configuration and runs MainForm on a single-threaded
 * apartment thread.
 */
using System;
using System.Windows.Forms;
using LogoSharp.GeoGebra.Forms;

namespace LogoSharp.GeoGebra
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            ApplicationConfiguration.Initialize();
            Application.Run(new MainForm());
        }
    }
}
