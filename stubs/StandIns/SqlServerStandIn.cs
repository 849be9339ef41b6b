// Stand-in for a SQL Server and its SQL Server Browser, which do not run on this machine: it
// accepts TCP connections on a chosen port and answers the browser's UDP query (SSRP) with one
// instance. It speaks no TDS, so logins to it fail.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Quest.ServerDiscovery.StandIns
{
    public class SqlServerStandIn : IDisposable
    {
        private readonly TcpListener m_tcp;
        private readonly UdpClient m_udp;
        private readonly Thread m_tcpThread, m_udpThread;
        private volatile bool m_stopped;

        public string ServerName { get; private set; }
        public string InstanceName { get; private set; }
        public string Version { get; private set; }
        public int Port { get; private set; }
        public int BrowserPort { get; private set; }

        /// <summary>Listens on address:port (TCP) and address:browserPort (UDP); port 0 takes a free one.</summary>
        public SqlServerStandIn(IPAddress address, int port, int browserPort, string serverName, string instanceName, string version)
        {
            ServerName = serverName;
            InstanceName = instanceName;
            Version = version;
            m_tcp = new TcpListener(address, port);
            m_tcp.Start();
            Port = ((IPEndPoint)m_tcp.LocalEndpoint).Port;
            m_udp = new UdpClient(new IPEndPoint(address, browserPort));
            BrowserPort = ((IPEndPoint)m_udp.Client.LocalEndPoint).Port;
            m_tcpThread = new Thread(acceptLoop) { IsBackground = true };
            m_udpThread = new Thread(browserLoop) { IsBackground = true };
            m_tcpThread.Start();
            m_udpThread.Start();
        }

        private void acceptLoop()
        {
            while (!m_stopped)
            {
                try
                {
                    m_tcp.AcceptTcpClient().Close();
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }
        }

        private void browserLoop()
        {
            while (!m_stopped)
            {
                try
                {
                    IPEndPoint from = null;
                    byte[] request = m_udp.Receive(ref from);
                    if (request.Length == 0 || (request[0] != 0x02 && request[0] != 0x03))
                        continue;
                    string record = string.Format("ServerName;{0};InstanceName;{1};IsClustered;No;Version;{2};tcp;{3};;", ServerName, InstanceName, Version, Port);
                    byte[] text = Encoding.ASCII.GetBytes(record);
                    byte[] answer = new byte[text.Length + 3];
                    answer[0] = 0x05;
                    answer[1] = (byte)text.Length;
                    answer[2] = (byte)(text.Length >> 8);
                    Buffer.BlockCopy(text, 0, answer, 3, text.Length);
                    m_udp.Send(answer, answer.Length, from);
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }
        }

        public void Dispose()
        {
            m_stopped = true;
            m_tcp.Stop();
            m_udp.Close();
        }

        /// <summary>StandIns.exe address port browserPort serverName instanceName version: runs until Enter.</summary>
        public static void Main(string[] args)
        {
            if (args.Length != 6)
            {
                Console.WriteLine("usage: StandIns.exe ADDRESS PORT BROWSERPORT SERVERNAME INSTANCENAME VERSION");
                return;
            }
            using (var server = new SqlServerStandIn(IPAddress.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2]), args[3], args[4], args[5]))
            {
                Console.WriteLine("{0}\\{1} {2} listening on {3}:{4}, browser on UDP {5}", server.ServerName, server.InstanceName, server.Version, args[0], server.Port, server.BrowserPort);
                if (Console.In.ReadLine() == null)
                    Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
