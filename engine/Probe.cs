using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace Quest.ServerDiscovery.Engine
{
    /// <summary>The network calls of a discovery: ping, TCP connect, the SQL Server Browser query and logins.</summary>
    public static class Probe
    {
        public const int BrowserPort = 1434;

        public static bool Ping(IPAddress address, int timeout)
        {
            try
            {
                using (var ping = new Ping())
                    return ping.Send(address, Math.Max(1, timeout)).Status == IPStatus.Success;
            }
            catch (Exception e) when (e is PingException || e is InvalidOperationException || e is SocketException)
            {
                return false;
            }
        }

        public static bool TcpConnect(IPAddress address, int port, int timeout)
        {
            using (var client = new TcpClient(address.AddressFamily))
            {
                try
                {
                    IAsyncResult result = client.BeginConnect(address, port, null, null);
                    if (!result.AsyncWaitHandle.WaitOne(timeout))
                        return false;
                    client.EndConnect(result);
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Asks the SQL Server Browser (UDP 1434) of a host for its instances (SSRP CLNT_UCAST_EX,
        /// answered by SVR_RESP). Each instance is a dictionary of the answer's name/value pairs
        /// (ServerName, InstanceName, Version, tcp, ...).
        /// </summary>
        public static List<Dictionary<string, string>> QueryBrowser(IPAddress address, int browserPort, int timeout)
        {
            var instances = new List<Dictionary<string, string>>();
            using (var udp = new UdpClient(address.AddressFamily))
            {
                try
                {
                    udp.Client.ReceiveTimeout = Math.Max(1, timeout);
                    udp.Send(new byte[] { 0x03 }, 1, new IPEndPoint(address, browserPort));
                    IPEndPoint from = null;
                    byte[] answer = udp.Receive(ref from);
                    instances.AddRange(ParseBrowserAnswer(answer));
                }
                catch (SocketException)
                {
                }
            }
            return instances;
        }

        public static List<Dictionary<string, string>> ParseBrowserAnswer(byte[] answer)
        {
            var instances = new List<Dictionary<string, string>>();
            if (answer.Length < 3 || answer[0] != 0x05)
                return instances;
            int length = Math.Min(answer[1] | (answer[2] << 8), answer.Length - 3);
            string text = Encoding.ASCII.GetString(answer, 3, length);
            foreach (string record in text.Split(new[] { ";;" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = record.Split(';');
                var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i + 1 < parts.Length; i += 2)
                    values[parts[i]] = parts[i + 1];
                if (values.ContainsKey("ServerName"))
                    instances.Add(values);
            }
            return instances;
        }

        /// <summary>
        /// Logs in to a server; a null login uses the current Windows account. On success fills
        /// the server's version, service pack and edition from SERVERPROPERTY.
        /// </summary>
        public static bool TryLogin(SqlServerInfo server, string login, string password, int timeoutSeconds)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = server.IPAddress + "," + (server.Port == 0 ? 1433 : server.Port),
                ConnectTimeout = Math.Max(1, timeoutSeconds),
                Pooling = false,
                Encrypt = false
            };
            if (login == null)
                builder.IntegratedSecurity = true;
            else
            {
                builder.UserID = login;
                builder.Password = password ?? string.Empty;
            }
            try
            {
                using (var connection = new SqlConnection(builder.ConnectionString))
                {
                    connection.Open();
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT CAST(SERVERPROPERTY('ProductVersion') AS nvarchar(128)), CAST(SERVERPROPERTY('ProductLevel') AS nvarchar(128)), CAST(SERVERPROPERTY('Edition') AS nvarchar(128))";
                        using (SqlDataReader reader = command.ExecuteReader())
                            if (reader.Read())
                            {
                                Version version;
                                if (Version.TryParse(reader.GetString(0), out version))
                                    server.GeneralInformation.ProductVersion = version;
                                server.GeneralInformation.ProductServicePack = reader.GetString(1);
                                server.GeneralInformation.ProductEdition = reader.GetString(2);
                            }
                    }
                }
                return true;
            }
            catch (Exception e) when (e is SqlException || e is InvalidOperationException || e is System.IO.IOException || e is SocketException || e is NotSupportedException || e is PlatformNotSupportedException)
            {
                return false;
            }
        }
    }
}
