/*
 * Enables visual styles, then runs a DXForm as the application's main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace DX_LASER
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new DXForm());
        }
    }
}
