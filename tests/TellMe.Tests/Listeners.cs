/*
 * Local servers the tests point the program at. SmtpListener accepts connections one after another
 * on a loopback port the system picks, and stores each message's MAIL and RCPT lines plus its data
 * as one string. HttpRecorder answers every request with the same JSON and records its method,
 * path and body. WebHost runs start and stop scripts through bash, passing a port and environment
 * variables. Both listeners serve on a background thread that stops quietly once its listener is
 * closed, and they add to their lists under a lock on the list, so readers lock too.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TellMe.Tests
{
    /// <summary>
    /// A local SMTP server that keeps every message it receives.
    /// </summary>
    public sealed class SmtpListener : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port, read back through Port after Start.
        /// </summary>
        private readonly TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
        public List<string> Messages { get; } = new List<string>();
        public int Port { get { return ((IPEndPoint)Listener.LocalEndpoint).Port; } }

        public SmtpListener()
        {
            Listener.Start();
            // A background thread, so a listener that is never stopped does not keep the test
            // process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                // Clients are served one at a time; a second connection waits until the first
                // sends QUIT or closes.
                while (true)
                    using (TcpClient client = Listener.AcceptTcpClient())
                    using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                    using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        writer.WriteLine("220 localhost");
                        var message = new StringBuilder();
                        for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                        {
                            string command = line.ToUpperInvariant();
                            if (command.StartsWith("EHLO") || command.StartsWith("HELO")) writer.WriteLine("250 localhost");
                            else if (command.StartsWith("DATA"))
                            {
                                writer.WriteLine("354 end with .");
                                // The data ends at a line holding only a dot; every line before it
                                // is stored unchanged.
                                for (string data = reader.ReadLine(); data != null && data != "."; data = reader.ReadLine())
                                    message.AppendLine(data);
                                // The MAIL and RCPT lines gathered before DATA lead the stored
                                // message, which is why tests can search it for RCPT TO.
                                lock (Messages) Messages.Add(message.ToString());
                                message.Clear();
                                writer.WriteLine("250 OK");
                            }
                            else if (command.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                            else
                            {
                                // Only MAIL and RCPT lines are recorded; every other command just
                                // gets 250 OK.
                                if (command.StartsWith("MAIL") || command.StartsWith("RCPT")) message.AppendLine(line);
                                writer.WriteLine("250 OK");
                            }
                        }
                    }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stopping the listener makes AcceptTcpClient throw, which ends the serving thread through
        /// the empty catch.
        /// </summary>
        public void Dispose() { Listener.Stop(); }
    }

    /// <summary>
    /// A local HTTP server that answers 200 with a JSON body and keeps every request it receives.
    /// </summary>
    public sealed class HttpRecorder : IDisposable
    {
        private readonly HttpListener Listener = new HttpListener();
        public List<string> Requests { get; } = new List<string>();
        public string Url { get; }

        public HttpRecorder()
        {
            // Binding a TcpListener to port 0 finds a free port, which is released before
            // HttpListener claims it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // The URL ends with a slash, as HttpListener prefixes require.
            Url = string.Format("http://127.0.0.1:{0}/", ((IPEndPoint)probe.LocalEndpoint).Port);
            probe.Stop();
            Listener.Prefixes.Add(Url);
            Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                while (Listener.IsListening)
                {
                    HttpListenerContext context = Listener.GetContext();
                    using (var reader = new StreamReader(context.Request.InputStream))
                        lock (Requests) Requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + reader.ReadToEnd());
                    // The same JSON body goes back for every path and method.
                    byte[] body = Encoding.UTF8.GetBytes("{\"id\":\"1\",\"recipients\":1}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Closing the listener makes GetContext throw and ends the thread; ExecuteTests relies on
        /// this to make the web service unreachable.
        /// </summary>
        public void Dispose() { Listener.Close(); }
    }
}

namespace TellMe.Tests
{
    /// <summary>
    /// The stand-in web host (stubs/WebHost) on a free local port, with a data folder of its own. With
    /// ReportsServiceSite (a folder holding a Lorvavex.xml, e.g. a TestDatabase's), the ReportsService site is
    /// served from that folder, so it serves that installation.
    /// </summary>
    public sealed class WebHost : IDisposable
    {
        /// <summary>
        /// Five levels above the test output folder is taken as the root folder that holds the
        /// scripts.
        /// </summary>
        private static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
        private readonly int Port;
        public string Url { get; }

        public WebHost(string ReportsServiceSite = null)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // The free port becomes the site URL's port and the argument passed to the scripts.
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = string.Format("http://127.0.0.1:{0}/", Port);
            // Each instance gets its own data folder under the temp path, named with a new GUID,
            // and a null ReportsServiceSite is passed as an empty string.
            Run("start", "TELLMESERVICES_DATA", Path.Combine(Path.GetTempPath(), "tellme-services-" + Guid.NewGuid().ToString("N")),
                "REPORTSSERVICE_SITE", ReportsServiceSite ?? "");
        }

        /// <summary>
        /// Calls one of the stand-in's test hooks (plain HTTP POST) and returns its answer.
        /// </summary>
        public string TellMeServices(string Method, string Form = "")
        {
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                // Posts the form to Method under TellMeServices/TellMeServices.asmx/ and returns
                // the response body as a string.
                return client.UploadString(Url + "TellMeServices/TellMeServices.asmx/" + Method, Form);
            }
        }

        private void Run(string Script, params string[] Environment)
        {
            // bash gets the script path and the port; output and errors are captured so a failing
            // script's text ends up in the exception.
            var start = new System.Diagnostics.ProcessStartInfo("bash", string.Format("{0} {1}", Path.Combine(Root, "stubs", "WebHost", Script), Port))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
                WorkingDirectory = Root
            };
            // A second port for the script, 1000 above the site port, or 1000 below from 64000 up,
            // so it stays under 65536: 50123 gives 51123 and 64500 gives 63500.
            start.EnvironmentVariables["WEBHOST_FASTCGI_PORT"] = (Port < 64000 ? Port + 1000 : Port - 1000).ToString();
            // Environment holds name/value pairs; a trailing name without a value is ignored.
            for (int i = 0; i + 1 < Environment.Length; i += 2)
                start.EnvironmentVariables[Environment[i]] = Environment[i + 1];
            using (var process = System.Diagnostics.Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                // A non-zero exit code throws with the script name and its combined output.
                if (process.ExitCode != 0)
                    throw new Exception(Script + ": " + output);
            }
        }

        /// <summary>
        /// Runs the stop script with the same port.
        /// </summary>
        public void Dispose() { Run("stop"); }
    }
}
