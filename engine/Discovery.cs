using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Quest.ServerDiscovery.Engine.Configuration;
using Quest.ServerDiscovery.Engine.Configuration.Logins;

namespace Quest.ServerDiscovery.Engine
{
    /// <summary>
    /// One discovery run: its settings, the run itself (Discover, which blocks) and what it found.
    /// </summary>
    public class Discovery
    {
        public const string MethodNetEnum = "Net Enum";
        public const string MethodActiveDirectory = "Active Directory";
        public const string MethodNetworkRegistry = "Network Registry";
        public const string MethodWmi = "WMI";
        public const string MethodLoginAttempt = "Login Attempt";
        public const string MethodTcpConnect = "TCP Connect";

        private volatile bool m_cancel;

        public event Action<float> DomainDiscoveryProgressUpdated;
        public event Action<float> IPAddressDiscoveryProgressUpdated;
        public event Action<float> LoginsProbationProgressUpdated;
        public event Action<bool> DomainDiscoveryFinished;
        public event Action<bool> IPAddressDiscoveryFinished;
        public event Action LoginsProbationStarted;

        /// <summary>A new discovery with the user's defaults.</summary>
        public Discovery()
        {
            DiscoveryOptions o = DiscoveryOptions.Instance;
            IsFirstDiscovery = true;
            EnableDomainDiscovery = true;
            UseServerEnum = UseActiveDirectorySearch = true;
            EnableIPAddressDiscovery = true;
            UseNetworkRegistry = UseWMI = UseLoginAttempt = UseTCPConnect = true;
            DomainSearchTimeout = o.DomainSearchTimeout;
            EnablePing = o.EnablePing;
            PingTimeout = o.PingTimeout;
            AutoTrySQLLogins = o.AutoTrySQLLogins;
            UseCurrentLoginForWinAuth = o.UseCurrentLoginForWinAuth;
            UseWindowsLoginsList = o.UseWindowsLoginsList;
            WindowsLogins = o.WindowsLogins.Select(l => l.Clone()).ToList();
            UseCurrentLoginForSQLAuth = o.UseCurrentLoginForSQLAuth;
            UseSQLLoginsList = o.UseSQLLoginsList;
            SQLLogins = o.SQLLogins.Select(l => l.Clone()).ToList();
            DiscoveryHeader = new DiscoveryHeader { Discovery = this };
        }

        /// <summary>A discovery with the settings of another one and no results.</summary>
        public Discovery(Discovery other) : this()
        {
            IsFirstDiscovery = false;
            EnableDomainDiscovery = other.EnableDomainDiscovery;
            DomainsToSearch = new List<DomainSupportName>(other.DomainsToSearch);
            UseServerEnum = other.UseServerEnum;
            UseActiveDirectorySearch = other.UseActiveDirectorySearch;
            EnableIPAddressDiscovery = other.EnableIPAddressDiscovery;
            AddressRangesToSearch = new AddressRangeCollection(other.AddressRangesToSearch.Select(r => r.Copy()));
            UseNetworkRegistry = other.UseNetworkRegistry;
            UseWMI = other.UseWMI;
            UseLoginAttempt = other.UseLoginAttempt;
            UseTCPConnect = other.UseTCPConnect;
            DomainSearchTimeout = other.DomainSearchTimeout;
            EnablePing = other.EnablePing;
            PingTimeout = other.PingTimeout;
            AutoTrySQLLogins = other.AutoTrySQLLogins;
            UseCurrentLoginForWinAuth = other.UseCurrentLoginForWinAuth;
            UseWindowsLoginsList = other.UseWindowsLoginsList;
            WindowsLogins = other.WindowsLogins.Select(l => l.Clone()).ToList();
            UseCurrentLoginForSQLAuth = other.UseCurrentLoginForSQLAuth;
            UseSQLLoginsList = other.UseSQLLoginsList;
            SQLLogins = other.SQLLogins.Select(l => l.Clone()).ToList();
        }

        public bool IsFirstDiscovery { get; set; }
        public bool EnableDomainDiscovery { get; set; }
        public List<DomainSupportName> DomainsToSearch { get; set; } = new List<DomainSupportName>();
        public bool UseServerEnum { get; set; }
        public bool UseActiveDirectorySearch { get; set; }
        public bool EnableIPAddressDiscovery { get; set; }
        public AddressRangeCollection AddressRangesToSearch { get; set; } = new AddressRangeCollection();
        public bool UseNetworkRegistry { get; set; }
        public bool UseWMI { get; set; }
        public bool UseLoginAttempt { get; set; }
        public bool UseTCPConnect { get; set; }
        /// <summary>Seconds.</summary>
        public int DomainSearchTimeout { get; set; }
        public bool EnablePing { get; set; }
        /// <summary>Milliseconds.</summary>
        public int PingTimeout { get; set; }
        public bool AutoTrySQLLogins { get; set; }
        public bool UseCurrentLoginForWinAuth { get; set; }
        public bool UseWindowsLoginsList { get; set; }
        public List<Login> WindowsLogins { get; set; }
        public bool UseCurrentLoginForSQLAuth { get; set; }
        public bool UseSQLLoginsList { get; set; }
        public List<Login> SQLLogins { get; set; }

        public SqlServerInfoCollection FoundInstances { get; private set; } = new SqlServerInfoCollection();
        public DiscoveryHeader DiscoveryHeader { get; internal set; }

        public void CancelDiscover()
        {
            m_cancel = true;
        }

        /// <summary>Runs the discovery; blocks until done and returns false when it was canceled.</summary>
        public bool Discover()
        {
            m_cancel = false;
            FoundInstances.Clear();
            DiscoveryHeader.DiscoveryDateTime = DateTime.Now;
            var found = new List<SqlServerInfo>();

            if (EnableDomainDiscovery)
            {
                discoverDomains(found);
                raise(DomainDiscoveryFinished, m_cancel);
            }
            if (EnableIPAddressDiscovery && !m_cancel)
            {
                discoverAddresses(found);
                raise(IPAddressDiscoveryFinished, m_cancel);
            }
            else if (EnableIPAddressDiscovery)
                raise(IPAddressDiscoveryFinished, true);

            foreach (SqlServerInfo server in found)
                if (FoundInstances.Find(server.FullName) == null)
                    FoundInstances.Add(server);

            if (AutoTrySQLLogins && !m_cancel && loginsToTry().Any())
            {
                if (LoginsProbationStarted != null) LoginsProbationStarted();
                int done = 0;
                foreach (SqlServerInfo server in FoundInstances)
                {
                    if (m_cancel) break;
                    if (server.DbaLogin == null && !server.DbaWinAuth)
                        tryLogins(server);
                    raise(LoginsProbationProgressUpdated, (float)++done / FoundInstances.Count);
                }
            }

            DiscoveryHeader.InstanceCountDiscovered = FoundInstances.Count;
            return !m_cancel;
        }

        private int connectTimeout
        {
            get { return DiscoveryOptions.Instance.ConnectTimeout; }
        }

        private void discoverDomains(List<SqlServerInfo> found)
        {
            IDomainBrowser browser = ServerInfo.DomainBrowser;
            List<Login> windowsAccounts = accounts(UseCurrentLoginForWinAuth, UseWindowsLoginsList, WindowsLogins).ToList();
            var hosts = new List<KeyValuePair<string, string>>();
            if (browser != null)
                foreach (DomainSupportName domain in DomainsToSearch)
                {
                    if (UseServerEnum)
                        foreach (string host in browser.FindServers(domain.ToString(), false, DomainSearchTimeout, new Login[0]))
                            hosts.Add(new KeyValuePair<string, string>(domain.ToString(), host + "|" + MethodNetEnum));
                    if (UseActiveDirectorySearch)
                        foreach (string host in browser.FindServers(domain.ToString(), true, DomainSearchTimeout, windowsAccounts))
                            hosts.Add(new KeyValuePair<string, string>(domain.ToString(), host + "|" + MethodActiveDirectory));
                }
            int done = 0;
            foreach (var entry in hosts)
            {
                if (m_cancel) return;
                string[] hostAndMethod = entry.Value.Split('|');
                string host = hostAndMethod[0], instanceName = null;
                int slash = host.IndexOf('\\');
                if (slash >= 0)
                {
                    instanceName = host.Substring(slash + 1);
                    host = host.Substring(0, slash);
                }
                IPAddress address = resolve(host);
                if (address != null)
                {
                    var servers = new List<SqlServerInfo>();
                    foreach (var instance in Probe.QueryBrowser(address, DiscoveryOptions.Instance.BrowserPort, connectTimeout))
                        servers.Add(fromBrowser(address, instance, hostAndMethod[1]));
                    if (servers.Count == 0 && Probe.TcpConnect(address, AddressRange.DefaultPort, connectTimeout))
                        servers.Add(new SqlServerInfo { FullName = host.ToUpperInvariant(), IPAddress = address, Port = AddressRange.DefaultPort, Method = hostAndMethod[1] });
                    foreach (SqlServerInfo server in servers)
                        if (instanceName == null || server.FullName.EndsWith("\\" + instanceName, StringComparison.OrdinalIgnoreCase) || server.FullName.IndexOf('\\') < 0)
                        {
                            server.Domain = entry.Key;
                            merge(found, server);
                        }
                }
                raise(DomainDiscoveryProgressUpdated, (float)++done / hosts.Count);
            }
            raise(DomainDiscoveryProgressUpdated, 1f);
        }

        private static IPAddress resolve(string host)
        {
            IPAddress address;
            if (IPAddress.TryParse(host, out address))
                return address;
            try
            {
                return Dns.GetHostAddresses(host).FirstOrDefault(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
            }
            catch (System.Net.Sockets.SocketException)
            {
                return null;
            }
        }

        private void discoverAddresses(List<SqlServerInfo> found)
        {
            var targets = new List<Tuple<IPAddress, List<int>>>();
            foreach (AddressRange range in AddressRangesToSearch.Where(r => r.Selected))
                foreach (IPAddress address in range.Addresses())
                    targets.Add(Tuple.Create(address, range.Ports().ToList()));
            int done = 0;
            var options = new ParallelOptions { MaxDegreeOfParallelism = 16 };
            Parallel.ForEach(targets, options, (target, state) =>
            {
                if (m_cancel) { state.Stop(); return; }
                foreach (SqlServerInfo server in probeAddress(target.Item1, target.Item2))
                    lock (found) merge(found, server);
                raise(IPAddressDiscoveryProgressUpdated, (float)Interlocked.Increment(ref done) / targets.Count);
            });
            raise(IPAddressDiscoveryProgressUpdated, 1f);
        }

        private List<SqlServerInfo> probeAddress(IPAddress address, List<int> ports)
        {
            var servers = new List<SqlServerInfo>();
            if (EnablePing && !Probe.Ping(address, PingTimeout))
                return servers;
            if (UseNetworkRegistry)
                foreach (var instance in Probe.QueryBrowser(address, DiscoveryOptions.Instance.BrowserPort, connectTimeout))
                    servers.Add(fromBrowser(address, instance, MethodNetworkRegistry));
            if (UseWMI && ServerInfo.WmiBrowser != null)
                foreach (var instance in queryWmi(address))
                    servers.Add(fromBrowser(address, instance, MethodWmi));
            foreach (int port in ports)
            {
                if (m_cancel) break;
                if (!(UseTCPConnect || UseLoginAttempt) || !Probe.TcpConnect(address, port, connectTimeout))
                    continue;
                SqlServerInfo server = servers.FirstOrDefault(s => s.Port == port)
                    ?? new SqlServerInfo { FullName = hostName(address) + (port == AddressRange.DefaultPort ? string.Empty : "," + port), IPAddress = address, Port = port };
                if (UseTCPConnect)
                    server.AddMethod(MethodTcpConnect);
                if (UseLoginAttempt && tryLogins(server))
                    server.AddMethod(MethodLoginAttempt);
                // Listed only when a method found it (Login Attempt alone: when a login got in).
                if (!servers.Contains(server) && server.Method.Length > 0)
                    servers.Add(server);
            }
            return servers;
        }

        private static string hostName(IPAddress address)
        {
            try
            {
                // Without a reverse name the runtime gives the address back as the host name.
                string name = Dns.GetHostEntry(address).HostName;
                IPAddress parsed;
                return IPAddress.TryParse(name, out parsed) ? address.ToString() : name.Split('.')[0].ToUpperInvariant();
            }
            catch (System.Net.Sockets.SocketException)
            {
                return address.ToString();
            }
        }

        private static SqlServerInfo fromBrowser(IPAddress address, Dictionary<string, string> instance, string method)
        {
            string name, instanceName, version, tcp;
            instance.TryGetValue("ServerName", out name);
            instance.TryGetValue("InstanceName", out instanceName);
            var server = new SqlServerInfo { IPAddress = address, Method = method };
            server.FullName = string.IsNullOrEmpty(instanceName) || instanceName.Equals("MSSQLSERVER", StringComparison.OrdinalIgnoreCase)
                ? name : name + "\\" + instanceName;
            Version v;
            if (instance.TryGetValue("Version", out version) && Version.TryParse(version, out v))
                server.GeneralInformation.ProductVersion = v;
            int port;
            if (instance.TryGetValue("tcp", out tcp) && int.TryParse(tcp, out port))
                server.Port = port;
            return server;
        }

        /// <summary>Adds a server, or joins it with one already found at the same name or address and port.</summary>
        private static void merge(List<SqlServerInfo> found, SqlServerInfo server)
        {
            SqlServerInfo same = found.FirstOrDefault(s => string.Equals(s.FullName, server.FullName, StringComparison.OrdinalIgnoreCase)
                || (server.Port != 0 && s.Port == server.Port && Equals(s.IPAddress, server.IPAddress)));
            if (same == null)
            {
                found.Add(server);
                return;
            }
            foreach (string method in server.Method.Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries))
                same.AddMethod(method);
            if (same.FullName.IndexOf('\\') < 0 && server.FullName.IndexOf('\\') >= 0)
                same.FullName = server.FullName;
            // The version, service pack and edition a login read are kept over a browser's version.
            if (same.GeneralInformation.ProductVersion.Major == 0 || server.GeneralInformation.ProductEdition.Length > 0)
                same.GeneralInformation = server.GeneralInformation;
            if (string.IsNullOrEmpty(same.Domain))
                same.Domain = server.Domain;
            if (same.DbaLogin == null && !same.DbaWinAuth)
            {
                same.DbaLogin = server.DbaLogin;
                same.DbaPassword = server.DbaPassword;
                same.DbaWinAuth = server.DbaWinAuth;
            }
        }

        private IEnumerable<Login> loginsToTry()
        {
            return accounts(UseCurrentLoginForSQLAuth, UseSQLLoginsList, SQLLogins);
        }

        /// <summary>The accounts to try in order: null for the current one, then the enabled logins of the list.</summary>
        private static IEnumerable<Login> accounts(bool useCurrent, bool useList, List<Login> logins)
        {
            if (useCurrent)
                yield return null;
            if (useList)
                foreach (Login login in logins.Where(l => l.Enabled))
                    yield return login;
        }

        /// <summary>Asks the computer's WMI service with each Windows account in order until one is accepted.</summary>
        private IList<Dictionary<string, string>> queryWmi(IPAddress address)
        {
            foreach (Login login in accounts(UseCurrentLoginForWinAuth, UseWindowsLoginsList, WindowsLogins))
            {
                if (m_cancel) break;
                try
                {
                    return ServerInfo.WmiBrowser.FindInstances(address, login == null ? null : login.LoginName, login == null ? null : login.Password);
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            return new List<Dictionary<string, string>>();
        }

        /// <summary>Tries the SQL logins in order and keeps the first one that works.</summary>
        private bool tryLogins(SqlServerInfo server)
        {
            int timeout = Math.Max(1, connectTimeout / 1000);
            foreach (Login login in loginsToTry())
            {
                if (m_cancel) return false;
                if (login == null ? Probe.TryLogin(server, null, null, timeout) : Probe.TryLogin(server, login.LoginName, login.Password, timeout))
                {
                    server.DbaWinAuth = login == null || login.LoginType == LoginType.WindowsLogin;
                    server.DbaLogin = login == null ? null : login.LoginName;
                    server.DbaPassword = login == null ? null : login.Password;
                    return true;
                }
            }
            return false;
        }

        private static void raise<T>(Action<T> handler, T value)
        {
            if (handler != null)
                handler(value);
        }

        /// <summary>True when the search settings (not the results) of two discoveries differ.</summary>
        internal bool SettingsDifferFrom(Discovery other)
        {
            return EnableDomainDiscovery != other.EnableDomainDiscovery
                || !DomainsToSearch.SequenceEqual(other.DomainsToSearch)
                || UseServerEnum != other.UseServerEnum || UseActiveDirectorySearch != other.UseActiveDirectorySearch
                || EnableIPAddressDiscovery != other.EnableIPAddressDiscovery
                || !AddressRangesToSearch.Where(r => r.Selected).SequenceEqual(other.AddressRangesToSearch.Where(r => r.Selected))
                || UseNetworkRegistry != other.UseNetworkRegistry || UseWMI != other.UseWMI
                || UseLoginAttempt != other.UseLoginAttempt || UseTCPConnect != other.UseTCPConnect
                || DomainSearchTimeout != other.DomainSearchTimeout || EnablePing != other.EnablePing
                || PingTimeout != other.PingTimeout || AutoTrySQLLogins != other.AutoTrySQLLogins
                || UseCurrentLoginForWinAuth != other.UseCurrentLoginForWinAuth || UseWindowsLoginsList != other.UseWindowsLoginsList
                || UseCurrentLoginForSQLAuth != other.UseCurrentLoginForSQLAuth || UseSQLLoginsList != other.UseSQLLoginsList
                || !WindowsLogins.Select(l => l.LoginName).SequenceEqual(other.WindowsLogins.Select(l => l.LoginName))
                || !SQLLogins.Select(l => l.LoginName).SequenceEqual(other.SQLLogins.Select(l => l.LoginName));
        }
    }
}
