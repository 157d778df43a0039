// Stand-in for the mail provider: a tiny SMTP server that listens on 127.0.0.1 only, accepts every
// message (any AUTH PLAIN/LOGIN credentials) and writes each one as an .eml file into a folder.
// Usage: mono SmtpSink.exe [port=2525] [folder=mail]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSink
{
    public class Sink
    {
        TcpListener listener;
        string folder;
        int count;

        public Sink(int port, string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>The port listened on (useful when 0 was asked for).</summary>
        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
                StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                writer.WriteLine("220 localhost SmtpSink");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string verb = line.Split(' ')[0].ToUpperInvariant();
                    // EHLO offers no STARTTLS, so a client that requires TLS gets 502 and cannot
                    // send here, unlike a standard SMTP server, which would upgrade the
                    // connection.
                    if (verb == "EHLO")
                    {
                        writer.WriteLine("250-localhost");
                        writer.WriteLine("250-AUTH PLAIN LOGIN");
                        writer.WriteLine("250 8BITMIME");
                    }
                    else if (verb == "AUTH")
                    {
                        string[] parts = line.Split(' ');
                        if (parts.Length > 1 && parts[1].ToUpperInvariant() == "LOGIN")
                        {
                            // Username, then password, each asked for in base64.
                            writer.WriteLine("334 VXNlcm5hbWU6");
                            reader.ReadLine();
                            writer.WriteLine("334 UGFzc3dvcmQ6");
                            reader.ReadLine();
                        }
                        else if (parts.Length == 2)
                        {
                            writer.WriteLine("334 ");
                            reader.ReadLine();
                        }
                        writer.WriteLine("235 Authentication successful");
                    }
                    else if (verb == "DATA")
                    {
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        StringBuilder message = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".")
                        {
                            // Undo the dot-stuffing of lines that start with a dot.
                            message.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                        }
                        string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref count) + ".eml");
                        File.WriteAllText(file, message.ToString(), new UTF8Encoding(false));
                        writer.WriteLine("250 OK queued as " + Path.GetFileName(file));
                    }
                    else if (verb == "QUIT")
                    {
                        writer.WriteLine("221 Bye");
                        break;
                    }
                    else if (verb == "HELO" || verb == "MAIL" || verb == "RCPT" || verb == "RSET" || verb == "NOOP")
                    {
                        // MAIL and RCPT get 250 but their addresses are not kept, so every
                        // recipient is accepted and the saved .eml holds only the text sent after
                        // DATA.
                        writer.WriteLine("250 OK");
                    }
                    else
                    {
                        writer.WriteLine("502 Command not implemented");
                    }
                }
            }
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 2525;
            string folder = Path.GetFullPath(args.Length > 1 ? args[1] : "mail");
            Sink sink = new Sink(port, folder);
            sink.Start();
            Console.WriteLine("SmtpSink: 127.0.0.1:" + sink.Port + " -> " + folder);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
