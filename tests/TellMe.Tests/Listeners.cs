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
        private readonly TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
        public List<string> Messages { get; } = new List<string>();
        public int Port { get { return ((IPEndPoint)Listener.LocalEndpoint).Port; } }

        public SmtpListener()
        {
            Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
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
                                for (string data = reader.ReadLine(); data != null && data != "."; data = reader.ReadLine())
                                    message.AppendLine(data);
                                lock (Messages) Messages.Add(message.ToString());
                                message.Clear();
                                writer.WriteLine("250 OK");
                            }
                            else if (command.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                            else
                            {
                                if (command.StartsWith("MAIL") || command.StartsWith("RCPT")) message.AppendLine(line);
                                writer.WriteLine("250 OK");
                            }
                        }
                    }
            }
            catch (Exception) { }
        }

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
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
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
                    byte[] body = Encoding.UTF8.GetBytes("{\"id\":\"1\",\"recipients\":1}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }
            catch (Exception) { }
        }

        public void Dispose() { Listener.Close(); }
    }
}
