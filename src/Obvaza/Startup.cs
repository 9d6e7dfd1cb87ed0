/*
 * Starts the Windows Forms app on an STA thread, setting visual styles and text rendering before
 * Form1's message loop runs.
 */
using DirectShowLib;
using System;
using System.Windows.Forms;

namespace Obvaza
{
    static class Startup
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
