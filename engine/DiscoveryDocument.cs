using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Quest.ServerDiscovery.Engine.Configuration;
using Quest.ServerDiscovery.Engine.Configuration.Logins;

namespace Quest.ServerDiscovery.Engine
{
    /// <summary>
    /// A discovery document: the history of runs, newest first, with their settings, the servers
    /// found, notes and the baseline. Saved as a plain XML file.
    /// </summary>
    public class DiscoveryDocument
    {
        private readonly List<DiscoveryHeader> m_headers = new List<DiscoveryHeader>();
        private Discovery m_firstDiscovery;

        public bool Changed { get; set; }
        public string DocumentFilePath { get; private set; }

        /// <summary>The history, newest first.</summary>
        public ICollection<DiscoveryHeader> DiscoveryHistoryHeaders
        {
            get { return m_headers; }
        }

        /// <summary>The newest run; for an empty document a new discovery with the user's defaults.</summary>
        public Discovery LastDiscovery
        {
            get
            {
                if (m_headers.Count > 0)
                    return m_headers[0].Discovery;
                if (m_firstDiscovery == null)
                    m_firstDiscovery = new Discovery();
                return m_firstDiscovery;
            }
        }

        /// <summary>The run selected in the history; its servers are what the grid shows.</summary>
        public Discovery CurrentDiscovery { get; private set; }

        /// <summary>
        /// Adds a finished run as the newest one. Its servers get their status by comparison with
        /// the baseline when one is set, else with the previous run; servers of that run not found
        /// again are added as Missing.
        /// </summary>
        public void AddDiscovery(Discovery discovery)
        {
            DiscoveryHeader baseline = m_headers.FirstOrDefault(h => h.IsBaseline);
            Discovery previous = baseline != null ? baseline.Discovery : m_headers.Count > 0 ? m_headers[0].Discovery : null;
            DiscoveryHeader header = discovery.DiscoveryHeader;

            header.InstanceCountNew = header.InstanceCountChanged = header.InstanceCountUnchanged = header.InstanceCountMissed = 0;
            foreach (SqlServerInfo server in discovery.FoundInstances.Where(s => s.Status != ServerStatusEnum.Missing).ToList())
            {
                SqlServerInfo before = previous == null ? null : previous.FoundInstances.Find(server.FullName);
                if (before == null || before.Status == ServerStatusEnum.Missing)
                    server.Status = ServerStatusEnum.New;
                else
                    server.Status = server.DiffersFrom(before) ? ServerStatusEnum.Changed : ServerStatusEnum.Unchanged;
            }
            if (previous != null)
                foreach (SqlServerInfo before in previous.FoundInstances)
                    if (discovery.FoundInstances.Find(before.FullName) == null)
                    {
                        SqlServerInfo missing = before.Copy();
                        missing.Status = ServerStatusEnum.Missing;
                        discovery.FoundInstances.Add(missing);
                    }
            countStatuses(header);
            header.SettingsDiffer = m_headers.Count > 0 && discovery.SettingsDifferFrom(m_headers[0].Discovery);
            header.Discovery = discovery;
            header.Document = this;
            if (header.DiscoveryDateTime == default(DateTime))
                header.DiscoveryDateTime = DateTime.Now;
            discovery.IsFirstDiscovery = false;

            m_headers.Insert(0, header);
            m_firstDiscovery = null;
            CurrentDiscovery = discovery;
            Changed = true;
        }

        private static void countStatuses(DiscoveryHeader header)
        {
            SqlServerInfoCollection servers = header.Discovery.FoundInstances;
            header.InstanceCountNew = servers.Count(s => s.Status == ServerStatusEnum.New);
            header.InstanceCountChanged = servers.Count(s => s.Status == ServerStatusEnum.Changed);
            header.InstanceCountUnchanged = servers.Count(s => s.Status == ServerStatusEnum.Unchanged);
            header.InstanceCountMissed = servers.Count(s => s.Status == ServerStatusEnum.Missing);
            header.InstanceCountDiscovered = servers.Count - header.InstanceCountMissed;
        }

        public void LoadDiscovery(DiscoveryHeader header)
        {
            if (!m_headers.Contains(header))
                throw new ArgumentException("The run is not in this document.", "header");
            CurrentDiscovery = header.Discovery;
        }

        public void RemoveDiscovery(DiscoveryHeader header)
        {
            if (m_headers.Remove(header))
            {
                if (CurrentDiscovery == header.Discovery)
                    CurrentDiscovery = m_headers.Count > 0 ? m_headers[0].Discovery : null;
                Changed = true;
            }
        }

        /// <summary>Makes this run the one later runs are compared with; there is one baseline at most.</summary>
        public void SetBaseline(DiscoveryHeader header)
        {
            foreach (DiscoveryHeader h in m_headers)
                h.IsBaseline = h == header;
            Changed = true;
        }

        public void ClearBaseline(DiscoveryHeader header)
        {
            header.IsBaseline = false;
            Changed = true;
        }

        #region file

        public void SaveDocument(string file)
        {
            var root = new XElement("DiscoveryDocument", new XAttribute("version", 1));
            foreach (DiscoveryHeader h in m_headers.AsEnumerable().Reverse())
                root.Add(saveRun(h));
            new XDocument(root).Save(file);
            DocumentFilePath = file;
            Changed = false;
        }

        public void LoadDocument(string file)
        {
            XElement root = XDocument.Load(file).Root;
            if (root == null || root.Name != "DiscoveryDocument")
                throw new FormatException("Not a discovery document: " + file);
            m_headers.Clear();
            foreach (XElement run in root.Elements("Discovery"))
                m_headers.Insert(0, loadRun(run));
            CurrentDiscovery = m_headers.Count > 0 ? m_headers[0].Discovery : null;
            DocumentFilePath = file;
            Changed = false;
        }

        private static XElement saveRun(DiscoveryHeader h)
        {
            Discovery d = h.Discovery;
            return new XElement("Discovery",
                new XAttribute("date", h.DiscoveryDateTime.ToString("o", CultureInfo.InvariantCulture)),
                new XAttribute("baseline", h.IsBaseline),
                new XAttribute("settingsDiffer", h.SettingsDiffer),
                new XElement("Comment", h.Comment ?? string.Empty),
                new XElement("Settings",
                    new XAttribute("domains", d.EnableDomainDiscovery), new XAttribute("serverEnum", d.UseServerEnum),
                    new XAttribute("activeDirectory", d.UseActiveDirectorySearch), new XAttribute("addresses", d.EnableIPAddressDiscovery),
                    new XAttribute("networkRegistry", d.UseNetworkRegistry), new XAttribute("wmi", d.UseWMI),
                    new XAttribute("loginAttempt", d.UseLoginAttempt), new XAttribute("tcpConnect", d.UseTCPConnect),
                    new XAttribute("domainTimeout", d.DomainSearchTimeout), new XAttribute("ping", d.EnablePing),
                    new XAttribute("pingTimeout", d.PingTimeout), new XAttribute("autoTryLogins", d.AutoTrySQLLogins),
                    new XAttribute("currentWinLogin", d.UseCurrentLoginForWinAuth), new XAttribute("winLoginsList", d.UseWindowsLoginsList),
                    new XAttribute("currentSqlLogin", d.UseCurrentLoginForSQLAuth), new XAttribute("sqlLoginsList", d.UseSQLLoginsList),
                    d.DomainsToSearch.Select(n => new XElement("Domain", n.ToString())),
                    d.AddressRangesToSearch.Select(r => new XElement("Range", new XAttribute("selected", r.Selected), r.ToString())),
                    d.WindowsLogins.Concat(d.SQLLogins).Select(saveLogin)),
                new XElement("Servers", d.FoundInstances.Select(s => new XElement("Server",
                    new XAttribute("name", s.FullName), new XAttribute("ip", s.IPAddress == null ? string.Empty : s.IPAddress.ToString()),
                    new XAttribute("domain", s.Domain ?? string.Empty), new XAttribute("port", s.Port),
                    new XAttribute("version", s.GeneralInformation.ProductVersion), new XAttribute("servicePack", s.GeneralInformation.ProductServicePack ?? string.Empty),
                    new XAttribute("edition", s.GeneralInformation.ProductEdition ?? string.Empty), new XAttribute("os", s.WindowsName ?? string.Empty),
                    new XAttribute("description", s.ComputerDescription ?? string.Empty), new XAttribute("liteSpeed", s.LiteSpeed ?? string.Empty),
                    new XAttribute("method", s.Method ?? string.Empty), new XAttribute("status", s.Status),
                    new XAttribute("winAuth", s.DbaWinAuth), new XAttribute("vulnerable", s.VulnerabilityPassword),
                    s.DbaLogin == null ? null : new XElement("Login", new XAttribute("name", s.DbaLogin), DiscoveryOptions.Protect(s.DbaPassword) ?? string.Empty)))));
        }

        private static XElement saveLogin(Login login)
        {
            return new XElement("Login", new XAttribute("name", login.LoginName ?? string.Empty), new XAttribute("type", login.LoginType),
                new XAttribute("enabled", login.Enabled), DiscoveryOptions.Protect(login.Password) ?? string.Empty);
        }

        private DiscoveryHeader loadRun(XElement run)
        {
            XElement s = run.Element("Settings");
            Func<string, bool> flag = name => (bool)s.Attribute(name);
            var d = new Discovery
            {
                IsFirstDiscovery = false,
                EnableDomainDiscovery = flag("domains"), UseServerEnum = flag("serverEnum"), UseActiveDirectorySearch = flag("activeDirectory"),
                EnableIPAddressDiscovery = flag("addresses"), UseNetworkRegistry = flag("networkRegistry"), UseWMI = flag("wmi"),
                UseLoginAttempt = flag("loginAttempt"), UseTCPConnect = flag("tcpConnect"), DomainSearchTimeout = (int)s.Attribute("domainTimeout"),
                EnablePing = flag("ping"), PingTimeout = (int)s.Attribute("pingTimeout"), AutoTrySQLLogins = flag("autoTryLogins"),
                UseCurrentLoginForWinAuth = flag("currentWinLogin"), UseWindowsLoginsList = flag("winLoginsList"),
                UseCurrentLoginForSQLAuth = flag("currentSqlLogin"), UseSQLLoginsList = flag("sqlLoginsList"),
                DomainsToSearch = s.Elements("Domain").Select(e => DomainSupportName.ParseString(e.Value)).ToList(),
                WindowsLogins = new List<Login>(), SQLLogins = new List<Login>()
            };
            foreach (XElement e in s.Elements("Range"))
            {
                var range = new AddressRange();
                if (range.FromString(e.Value))
                {
                    range.Selected = (bool)e.Attribute("selected");
                    d.AddressRangesToSearch.Add(range);
                }
            }
            foreach (XElement e in s.Elements("Login"))
            {
                var login = new Login
                {
                    LoginName = (string)e.Attribute("name"), Enabled = (bool)e.Attribute("enabled"),
                    LoginType = (LoginType)Enum.Parse(typeof(LoginType), (string)e.Attribute("type")),
                    Password = DiscoveryOptions.Unprotect(e.Value)
                };
                (login.LoginType == LoginType.WindowsLogin ? d.WindowsLogins : d.SQLLogins).Add(login);
            }
            foreach (XElement e in run.Element("Servers").Elements("Server"))
            {
                IPAddress ip;
                XElement login = e.Element("Login");
                d.FoundInstances.Add(new SqlServerInfo
                {
                    FullName = (string)e.Attribute("name"),
                    IPAddress = IPAddress.TryParse((string)e.Attribute("ip"), out ip) ? ip : null,
                    Domain = (string)e.Attribute("domain"), Port = (int)e.Attribute("port"),
                    GeneralInformation = new GeneralInformation
                    {
                        ProductVersion = Version.Parse((string)e.Attribute("version")),
                        ProductServicePack = (string)e.Attribute("servicePack"), ProductEdition = (string)e.Attribute("edition")
                    },
                    WindowsName = (string)e.Attribute("os"), ComputerDescription = (string)e.Attribute("description"),
                    LiteSpeed = (string)e.Attribute("liteSpeed"), Method = (string)e.Attribute("method"),
                    Status = (ServerStatusEnum)Enum.Parse(typeof(ServerStatusEnum), (string)e.Attribute("status")),
                    DbaWinAuth = (bool)e.Attribute("winAuth"), VulnerabilityPassword = (bool)e.Attribute("vulnerable"),
                    DbaLogin = login == null ? null : (string)login.Attribute("name"),
                    DbaPassword = login == null ? null : DiscoveryOptions.Unprotect(login.Value)
                });
            }
            DiscoveryHeader h = d.DiscoveryHeader;
            h.DiscoveryDateTime = DateTime.Parse((string)run.Attribute("date"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            h.IsBaseline = (bool)run.Attribute("baseline");
            h.SettingsDiffer = (bool)run.Attribute("settingsDiffer");
            string comment = (string)run.Element("Comment");
            h.Comment = string.IsNullOrEmpty(comment) ? null : comment;
            h.Document = this;
            countStatuses(h);
            return h;
        }

        #endregion
    }
}
