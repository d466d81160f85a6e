/*
 * Collects error reporting. Both Exception overloads route to SendError, which acts only when the
 * ErrorSending setting is on: it builds a form of exception type, message, assembly version, stack
 * trace and OS version, echoes those values, uploads the form and prints the reply. String
 * messages go to standard output, to the timestamped Messages list, or to a warning dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using System.Windows.Forms;
using WAW.Properties;

namespace WAW
{
    static class Error
    {
        /// <summary>
        /// Alle Meldungen von ProcessMessage, für das LogWindow.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        public static void Console(Exception e)
        {
            SendError(e);
        }

        public static void Console(string m)
        {
            System.Console.WriteLine(m);
        }

        public static void ProcessMessage(string m)
        {
            // Locking the shared list serializes concurrent adds, since List<T> is not
            // thread-safe.
            lock (Messages)
            {
                // Entries look like "14:05:09  Connected": the long time string in the current
                // culture's format, then two spaces.
                Messages.Add(DateTime.Now.ToLongTimeString() + "  " + m);
            }
        }

        public static void MessageBox(Exception e)
        {
            SendError(e);
        }

        public static void MessageBox(string m)
        {
            // If fetching the localized caption throws, the dialog is shown again with a fixed
            // "Warning" caption.
            try
            {
                System.Windows.Forms.MessageBox.Show(m, Global.ResourceStrings.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception) { System.Windows.Forms.MessageBox.Show(m, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);}
        }

        private static void SendError(Exception e)
        {
            // When disabled, the exception is dropped entirely, with no echo or dialog.
            if (Settings.Default.ErrorSending)
            {
                var c = new NameValueCollection();
                c.Add("type", e.GetType().ToString());
                c.Add("message", e.Message);
                c.Add("version", Assembly.GetExecutingAssembly().GetName().Version.ToString());
                c.Add("stacktrace", e.StackTrace);
                c.Add("os", Environment.OSVersion.ToString());

                // These echoes go to standard output; the Console(Exception) overload is the one
                // that sends.
                Console(e.GetType().ToString());
                Console(e.Message);
                Console(Assembly.GetExecutingAssembly().GetName().Version.ToString());
                Console(e.StackTrace);
                Console(Environment.OSVersion.ToString());
                // Any failure from the upload or from printing its reply is swallowed, so
                // reporting an error never raises another one.
                try
                {
                    Console(Internet.Upload("errorreceiver.php", c));
                }
                catch (Exception)
                {

                }
            }
        }
    }
}
