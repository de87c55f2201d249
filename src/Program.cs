/*
 * Starts the desktop application. It loads log4net settings from the application's XML
 * configuration, sets Windows Forms rendering options, then runs ParentForm on a single-threaded
 * apartment thread until that form closes.
 */
using System;
using System.Windows.Forms;
using Mibooks.GUI;

namespace Mibooks
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ParentForm());
        }
    }
}
