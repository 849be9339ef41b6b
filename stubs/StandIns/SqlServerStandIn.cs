// Stand-in for a SQL Server and its SQL Server Browser, which do not run on this machine: it
// answers the browser's UDP query (SSRP) with one instance and, on a chosen TCP port, the small
// part of TDS that the engine's logins use: PRELOGIN (no encryption), LOGIN7 with a SQL Server
// login (accepted when it is one of the logins given, with its password; none given: every login
// is refused) and a SQL batch, whose SERVERPROPERTY('ProductVersion'), ('ProductLevel') and
// ('Edition') it answers from its own values, any other name as NULL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Quest.ServerDiscovery.StandIns
{
    public class SqlServerStandIn : IDisposable
    {
        private readonly TcpListener m_tcp;
        private readonly UdpClient m_udp;
        private readonly Thread m_tcpThread, m_udpThread;
        private readonly Dictionary<string, string> m_logins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private volatile bool m_stopped;

        public string ServerName { get; private set; }
        public string InstanceName { get; private set; }
        public string Version { get; private set; }
        public string ProductLevel { get; private set; }
        public string Edition { get; private set; }
        public int Port { get; private set; }
        public int BrowserPort { get; private set; }

        /// <summary>
        /// Listens on address:port (TCP) and address:browserPort (UDP); port 0 takes a free one.
        /// logins: the SQL Server logins it accepts as "login:password,login:password" (an empty password after the colon).
        /// </summary>
        public SqlServerStandIn(IPAddress address, int port, int browserPort, string serverName, string instanceName, string version, string productLevel, string edition, string logins = null)
        {
            ServerName = serverName;
            InstanceName = instanceName;
            Version = version;
            ProductLevel = productLevel;
            Edition = edition;
            foreach (string login in (logins ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = login.IndexOf(':');
                m_logins[colon < 0 ? login : login.Substring(0, colon)] = colon < 0 ? string.Empty : login.Substring(colon + 1);
            }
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
                    TcpClient client = m_tcp.AcceptTcpClient();
                    new Thread(() => serve(client)) { IsBackground = true }.Start();
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }
        }

        /// <summary>Answers one client's TDS messages until it closes or its login is refused.</summary>
        private void serve(TcpClient client)
        {
            using (client)
                try
                {
                    NetworkStream stream = client.GetStream();
                    byte type;
                    byte[] message;
                    while ((message = readMessage(stream, out type)) != null)
                    {
                        if (type == 0x12)
                            send(stream, preloginAnswer());
                        else if (type == 0x10)
                        {
                            string login;
                            // Only the SQL Server user name and password fields are read. A
                            // Windows-authentication LOGIN7, which carries SSPI data instead, is
                            // checked like any other name, so it is normally refused. SQL Server
                            // would authenticate it through SSPI.
                            bool accepted = checkLogin(message, out login);
                            send(stream, accepted ? loginAck() : loginFailed(login));
                            if (!accepted)
                                return;
                        }
                        else if (type == 0x01)
                            send(stream, batchAnswer(message));
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
        }

        /// <summary>Reads the packets of one message (up to the one marked end of message); null when the client has closed.</summary>
        private static byte[] readMessage(Stream stream, out byte type)
        {
            var message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (!readFully(stream, header))
                    return null;
                type = header[0];
                byte[] payload = new byte[((header[2] << 8) | header[3]) - 8];
                if (!readFully(stream, payload))
                    return null;
                message.Write(payload, 0, payload.Length);
            }
            while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        private static bool readFully(Stream stream, byte[] buffer)
        {
            for (int done = 0, read; done < buffer.Length; done += read)
                if ((read = stream.Read(buffer, done, buffer.Length - done)) == 0)
                    return false;
            return true;
        }

        /// <summary>Sends a reply message (type 0x04) in one packet.</summary>
        private static void send(Stream stream, byte[] payload)
        {
            int length = payload.Length + 8;
            stream.Write(new byte[] { 0x04, 0x01, (byte)(length >> 8), (byte)length, 0, 0, 1, 0 }, 0, 8);
            stream.Write(payload, 0, payload.Length);
        }

        private System.Version version()
        {
            System.Version v;
            return System.Version.TryParse(Version, out v) && v.Build >= 0 ? v : new System.Version(0, 0, 0);
        }

        /// <summary>PRELOGIN answer: VERSION, ENCRYPTION not supported, INSTOPT, THREADID (empty), MARS off.</summary>
        private byte[] preloginAnswer()
        {
            System.Version v = version();
            byte[] data = { (byte)v.Major, (byte)v.Minor, (byte)(v.Build >> 8), (byte)v.Build, 0, 0, 0x02, 0x00, 0x00 };
            int[][] options = { new[] { 0x00, 0, 6 }, new[] { 0x01, 6, 1 }, new[] { 0x02, 7, 1 }, new[] { 0x03, 8, 0 }, new[] { 0x04, 8, 1 } };
            var answer = new List<byte>();
            int start = options.Length * 5 + 1;
            foreach (int[] option in options)
                answer.AddRange(new[] { (byte)option[0], (byte)((start + option[1]) >> 8), (byte)(start + option[1]), (byte)(option[2] >> 8), (byte)option[2] });
            answer.Add(0xFF);
            answer.AddRange(data);
            return answer.ToArray();
        }

        /// <summary>Reads the user name and password of a LOGIN7 record and checks them against the logins given.</summary>
        private bool checkLogin(byte[] login7, out string login)
        {
            login = Encoding.Unicode.GetString(login7, BitConverter.ToUInt16(login7, 40), BitConverter.ToUInt16(login7, 42) * 2);
            int offset = BitConverter.ToUInt16(login7, 44);
            byte[] password = new byte[BitConverter.ToUInt16(login7, 46) * 2];
            for (int i = 0; i < password.Length; i++)
            {
                // The protocol sends each byte with its nibbles swapped, then XOR 0xA5.
                int b = login7[offset + i] ^ 0xA5;
                password[i] = (byte)((b << 4) | (b >> 4));
            }
            string expected;
            return m_logins.TryGetValue(login, out expected) && expected == Encoding.Unicode.GetString(password);
        }

        private byte[] loginAck()
        {
            System.Version v = version();
            // The acknowledgement always reports TDS 7.4 and the program name SqlServerStandIn,
            // whatever the client asked for, and it sends no ENVCHANGE tokens. SQL Server
            // negotiates the TDS version, names itself Microsoft SQL Server, and reports database,
            // language, collation and packet-size changes.
            return tokens(w =>
            {
                token(w, 0xAD, t =>
                {
                    t.Write((byte)1);
                    t.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                    bVarChar(t, "SqlServerStandIn");
                    t.Write(new[] { (byte)v.Major, (byte)v.Minor, (byte)(v.Build >> 8), (byte)v.Build });
                });
                done(w, 0x00, 0x00, 0);
            });
        }

        private byte[] loginFailed(string login)
        {
            return tokens(w =>
            {
                token(w, 0xAA, t =>
                {
                    t.Write(18456);
                    t.Write((byte)1);
                    t.Write((byte)14);
                    string text = string.Format("Login failed for user '{0}'.", login);
                    t.Write((ushort)text.Length);
                    t.Write(Encoding.Unicode.GetBytes(text));
                    bVarChar(t, ServerName);
                    bVarChar(t, string.Empty);
                    t.Write(1);
                });
                done(w, 0x02, 0x00, 0);
            });
        }

        /// <summary>One row of NVARCHAR columns, one for each SERVERPROPERTY('Name') of the batch, in its order.</summary>
        private byte[] batchAnswer(byte[] batch)
        {
            int headers = BitConverter.ToInt32(batch, 0);
            string text = Encoding.Unicode.GetString(batch, headers, batch.Length - headers);
            var properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "ProductVersion", Version }, { "ProductLevel", ProductLevel }, { "Edition", Edition } };
            // Only SERVERPROPERTY calls are answered, as one row of NVARCHAR(128) columns. Every
            // other statement in the batch is ignored. SQL Server runs the whole batch and returns
            // SERVERPROPERTY values as sql_variant.
            List<string> values = Regex.Matches(text, @"SERVERPROPERTY\s*\(\s*'(\w+)'\s*\)", RegexOptions.IgnoreCase).Cast<Match>()
                .Select(m => { string value; return properties.TryGetValue(m.Groups[1].Value, out value) ? value : null; }).ToList();
            return tokens(w =>
            {
                if (values.Count > 0)
                {
                    w.Write((byte)0x81);
                    w.Write((ushort)values.Count);
                    foreach (string value in values)
                    {
                        w.Write(0u);
                        w.Write((ushort)0x0001);
                        w.Write((byte)0xE7);
                        w.Write((ushort)256);
                        w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });
                        bVarChar(w, string.Empty);
                    }
                    w.Write((byte)0xD1);
                    foreach (string value in values)
                    {
                        w.Write(value == null ? (ushort)0xFFFF : (ushort)(value.Length * 2));
                        if (value != null)
                            w.Write(Encoding.Unicode.GetBytes(value));
                    }
                }
                done(w, values.Count > 0 ? 0x10 : 0x00, values.Count > 0 ? 0xC1 : 0x00, values.Count > 0 ? 1 : 0);
            });
        }

        private static byte[] tokens(Action<BinaryWriter> write)
        {
            var buffer = new MemoryStream();
            using (var writer = new BinaryWriter(buffer))
                write(writer);
            return buffer.ToArray();
        }

        /// <summary>A token with a UInt16 length before its data.</summary>
        private static void token(BinaryWriter w, byte type, Action<BinaryWriter> write)
        {
            byte[] data = tokens(write);
            w.Write(type);
            w.Write((ushort)data.Length);
            w.Write(data);
        }

        private static void done(BinaryWriter w, int status, int command, long rows)
        {
            w.Write((byte)0xFD);
            w.Write((ushort)status);
            w.Write((ushort)command);
            w.Write(rows);
        }

        private static void bVarChar(BinaryWriter w, string text)
        {
            w.Write((byte)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }

        private void browserLoop()
        {
            while (!m_stopped)
            {
                try
                {
                    IPEndPoint from = null;
                    byte[] request = m_udp.Receive(ref from);
                    // Only the broadcast and unicast list requests (0x02, 0x03) are answered,
                    // always with this single instance. A request for one named instance (0x04)
                    // gets no reply here, while the SQL Server Browser answers it.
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

        /// <summary>StandIns.exe address port browserPort serverName instanceName version productLevel edition [logins]: runs until Enter.</summary>
        public static void Main(string[] args)
        {
            if (args.Length != 8 && args.Length != 9)
            {
                Console.WriteLine("usage: StandIns.exe ADDRESS PORT BROWSERPORT SERVERNAME INSTANCENAME VERSION PRODUCTLEVEL EDITION [LOGIN:PASSWORD,...]");
                return;
            }
            using (var server = new SqlServerStandIn(IPAddress.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2]), args[3], args[4], args[5], args[6], args[7], args.Length > 8 ? args[8] : null))
            {
                Console.WriteLine("{0}\\{1} {2} listening on {3}:{4}, browser on UDP {5}", server.ServerName, server.InstanceName, server.Version, args[0], server.Port, server.BrowserPort);
                if (Console.In.ReadLine() == null)
                    Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
