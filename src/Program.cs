/*
 * Enables visual styles and runs MainForm as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Binding_Sites_Prediction
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
