using System;
using System.Windows.Forms;

namespace screamer_c
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            screamer form = new screamer();
            form.FormClosed += (sender, e) => Environment.Exit(0);
            Application.Run(form);
        }
    }
}
