using System;
using System.Windows.Forms;

namespace CalveTix
{
    /// <summary>
    /// Program creates the single LogEdit_Form and runs its message loop until that form closes.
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
            Application.Run(new LogEdit_Form());
        }
    }
}
