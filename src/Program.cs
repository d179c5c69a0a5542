using System;
using System.Windows.Forms;

namespace PDF_Merge
{
    /// <summary>
    /// Starts the program as the demo.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm("DEMO", "100"));
        }
    }
}
