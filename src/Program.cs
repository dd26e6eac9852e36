using System;
using System.Windows.Forms;

namespace Admin
{
    static class Program
    {
        /// <summary>
        /// The form reads its own arguments through getArgs().
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
