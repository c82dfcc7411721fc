/*
 * Starts the application: passes the first command-line argument, or "Iris5" when none is given,
 * to IrisGuiVariables.Init, then enables visual styles and runs the welcome form's message loop.
 */
using System;
using System.Windows.Forms;

namespace IrisGui
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
                IrisGuiVariables.Init("Iris5");
            else
                IrisGuiVariables.Init(args[0]);
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmWelcome());
        }
    }
}
