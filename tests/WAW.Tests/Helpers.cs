using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WAW.Properties;

// The program keeps its state in static classes (Global, Mouse, Settings), so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WAW.Tests
{
    static class Ui
    {
        /// <summary>
        /// Runs the action on a new STA thread, as the program's UI thread, after dropping the
        /// handlers that windows of earlier tests left on the static events.
        /// </summary>
        public static void Run(Action action)
        {
            Stands.Prepare();
            // Ends the GPS thread of an earlier test.
            Global.FindGPSAutomatically = false;
            GPS.Mouse.Disconnect();
            var gps = (Thread)typeof(GPS.Mouse).GetField("GPSThread", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            if (gps != null && !gps.Join(15000)) throw new TimeoutException("GPS thread did not end");
            Global.FindGPSAutomatically = Settings.Default.FindGPSAutomatically;
            foreach (Type type in new[] { typeof(Global), typeof(GPS.Mouse) })
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic))
                    if (typeof(Delegate).IsAssignableFrom(field.FieldType)) field.SetValue(null, null);
            Exception error = null;
            var thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(120000)) throw new TimeoutException("UI thread did not finish");
            if (error != null) throw new Exception("On the UI thread", error);
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// Waits for the condition while the calling UI thread handles its messages.
        /// </summary>
        public static bool Until(Func<bool> condition, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }

    /// <summary>
    /// While it lives, keeps the text of every message box that opens and closes it; other windows
    /// go to the answer given, once each.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private volatile bool running = true;

        public Dialogs(Action<Form> answer = null, int delay = 0)
        {
            var thread = new Thread(() =>
            {
                while (running)
                {
                    Form[] forms;
                    try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
                    catch (InvalidOperationException) { continue; }
                    foreach (Form form in forms.Where(f => f.Visible && seen.Add(f)))
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            lock (Texts) Texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                            Thread.Sleep(delay);
                            form.BeginInvoke(new MethodInvoker(form.Close));
                        }
                        else if (answer != null)
                            form.BeginInvoke(new MethodInvoker(() => answer(form)));
                    }
                    Thread.Sleep(100);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public string All { get { lock (Texts) return string.Join("\n", Texts); } }

        public void Dispose()
        {
            running = false;
        }
    }

    /// <summary>
    /// The stand-ins of stubs/: the server in this process, the engine folder, the GPS receiver.
    /// </summary>
    static class Stands
    {
        public static readonly string Root = FindRoot();
        public static readonly string Reports = Path.GetTempFileName();
        public static readonly string Engine = Path.Combine(Root, "stubs", "itshfbc") + "/";
        private static HttpListener server;

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "WAW.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        /// <summary>
        /// Fresh settings pointed at the stand-ins; the server serves 87 SFU.
        /// </summary>
        public static void Prepare()
        {
            if (server == null)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                server = Stubs.Server.Start("http://localhost:" + port + "/", "87", "SFU", Reports);
                // Settings as on a fresh install: Mono keeps them in <company>/WAW.Tests_*/user.config
                foreach (string company in Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)))
                    foreach (string dir in Directory.GetDirectories(company, "WAW.Tests_*"))
                        Directory.Delete(dir, true);
                Settings.Default.Reload();
                Settings.Default["InternetAddress"] = "http://localhost:" + port + "/";
                Settings.Default["ITSHFBCPath"] = Engine;
            }
        }

        /// <summary>
        /// Starts the GPS receiver stand-in on a pseudo-terminal at link.
        /// </summary>
        public static Process Gps(string link, string args)
        {
            File.Delete(link);
            string exe = Path.Combine(Root, "stubs", "Gps", "bin", "Debug", "net48", "Gps.exe");
            Process socat = Process.Start(new ProcessStartInfo("socat", "PTY,link=" + link + ",raw,echo=0 \"EXEC:mono " + exe + " " + args + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(link); i++) Thread.Sleep(50);
            return socat;
        }
    }
}
