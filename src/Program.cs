using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using WAW.Properties;

namespace WAW
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Language: 0 Systemsprache, 1 Englisch, 2 Deutsch
            if (Settings.Default.Language == 1)
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            else if (Settings.Default.Language == 2)
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Mainframe());
        }
    }
}
