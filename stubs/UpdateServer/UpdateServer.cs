// Stand-in for the vendor's update server that the launcher (009 Toolbox.cs) asks for list.php,
// releasenotes.txt and the setup files. It serves one folder over HTTP on this machine; list.php answers
// with the names of the files in that folder, one a line. The launcher reaches it through the
// http_proxy setting, so the request line carries the full URL of the vendor's server: only the last
// part of its path is read.
//
//     mono UpdateServer.exe <port> <folder>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Serving " + folder + " on port " + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, folder)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client, string folder)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                string[] request = (reader.ReadLine() ?? "").Split(' ');
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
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
            }
        }
    }
}
