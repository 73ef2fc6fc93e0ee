/*
 * Turns on visual styles and runs FBC_Form as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace LorviNo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FBC_Form());
        }
    }
}
