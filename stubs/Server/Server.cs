// Stand-in for the maker's web server, on loopback only (see README, "Stand-ins").
// getsundata.php answers "1.0.0.1;value;unit;unix-seconds" for the value and unit it is given
// to serve; errorreceiver.php appends each report it receives to a file, one line a report;
// register.php is a licence service, so this stand-in always refuses.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs
{
    public static class Server
    {
        /// <summary>
        /// Listens on prefix (e.g. "http://localhost:8040/") in a background thread.
        /// </summary>
        public static HttpListener Start(string prefix, string sunValue, string sunUnit, string reportFile)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            var thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    Answer(context, sunValue, sunUnit, reportFile);
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context, string sunValue, string sunUnit, string reportFile)
        {
            string page = context.Request.Url.AbsolutePath.TrimStart('/');
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            string answer;
            int status = 200;
            switch (page)
            {
                case "getsundata.php":
                    long seconds = (long)(DateTime.UtcNow.Date - new DateTime(1970, 1, 1)).TotalSeconds;
                    answer = "1.0.0.1;" + sunValue + ";" + sunUnit + ";" + seconds;
                    break;
                case "errorreceiver.php":
                    lock (reportFile)
                        File.AppendAllText(reportFile, body + Environment.NewLine);
                    answer = "received";
                    break;
                case "register.php":
                    answer = "Registration refused.";
                    break;
                default:
                    status = 404;
                    answer = "not found";
                    break;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Server.exe prefix sunValue sunUnit reportFile
        /// </summary>
        public static void Main(string[] args)
        {
            Start(args[0], args[1], args[2], args[3]);
            Console.WriteLine("Server stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
