// Stand-in for the vendor's update server that the launcher (Lid57x_toolbox's Toolbox.cs) asks for list.php,
// releasenotes.txt and the setup files. It serves one folder on this machine; list.php answers with the
// names of the files in that folder, one a line. The launcher reaches it through the http_proxy setting:
// it asks the proxy to CONNECT to the vendor's server, and with a certificate (a PKCS#12 file with its
// key, for the vendor's host name; build.sh makes out/stubs/UpdateServer.pfx) the stand-in answers as
// that server over TLS. Without one it serves plain HTTP only, as a server that cannot prove it is the
// vendor's. Only the last part of the requested path is read.
//
//     mono UpdateServer.exe <port> <folder> [<certificate.pfx>]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace UpdateServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string folder = args[1];
            X509Certificate2 certificate = args.Length > 2 ? new X509Certificate2(args[2], "") : null;
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Serving " + folder + " on port " + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, folder, certificate)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client, string folder, X509Certificate2 certificate)
        {
            using (client)
            using (Stream connection = client.GetStream())
            {
                Stream stream = connection;
                string[] request = ReadRequest(stream);
                if (request[0] == "CONNECT" && certificate != null)
                {
                    byte[] established = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                    stream.Write(established, 0, established.Length);
                    var tls = new SslStream(connection);
                    tls.AuthenticateAsServer(certificate);
                    stream = tls;
                    request = ReadRequest(stream);
                }
                if (request.Length < 2)
                {
                    return;
                }

                string name = Uri.UnescapeDataString(request[1].Split('?')[0].Split('/').Last());
                string path = Path.Combine(folder, name);
                byte[] body;
                string status = "200 OK";
                if (name == "list.php")
                {
                    body = Encoding.ASCII.GetBytes(string.Join("\n", Directory.GetFiles(folder).Select(Path.GetFileName)));
                }
                else if (name.Length > 0 && File.Exists(path))
                {
                    body = File.ReadAllBytes(path);
                }
                else
                {
                    status = "404 Not Found";
                    body = new byte[0];
                }

                string head = "HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
                byte[] headBytes = Encoding.ASCII.GetBytes(head);
                stream.Write(headBytes, 0, headBytes.Length);
                if (request[0] != "HEAD")
                {
                    stream.Write(body, 0, body.Length);
                }
                stream.Flush();
                stream.Close();
            }
        }

        /// <summary>
        /// The request line's parts; the header lines after it are read and skipped. The stream is read a
        /// byte at a time, so that nothing after the header (a TLS handshake) is taken from it.
        /// </summary>
        private static string[] ReadRequest(Stream stream)
        {
            string[] request = null;
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if (b != '\n')
                {
                    line.Append((char)b);
                    continue;
                }
                string text = line.ToString().TrimEnd('\r');
                line.Clear();
                if (request == null)
                {
                    request = text.Split(' ');
                }
                else if (text.Length == 0)
                {
                    break;
                }
            }
            return request ?? new[] { "" };
        }
    }
}
