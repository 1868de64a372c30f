/*
 * Enables visual styles, then runs a SOLMEREXForm as the application's main window until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace FENRARIA
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new SOLMEREXForm());
        }
    }
}
