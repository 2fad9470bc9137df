using System;
using System.Windows.Forms;

namespace EdgeDetectionMethods
{
    /// <summary>
    /// Starts the program with its main form
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
