// Stand-in for the Windows domain services (NetServerEnum, Active Directory) that this machine
// lacks: the domains and their SQL Server hosts come from a settings file, one domain a line:
//   DOMAIN: host1, host2\INSTANCE
// Both search methods read the same list; the Windows accounts are not checked.
using System;
using System.Collections.Generic;
using System.IO;
using Quest.ServerDiscovery.Engine;
using Quest.ServerDiscovery.Engine.Configuration.Logins;

namespace Quest.ServerDiscovery.StandIns
{
    public class FileDomainBrowser : IDomainBrowser
    {
        private readonly string m_file;

        public FileDomainBrowser(string file)
        {
            m_file = file;
        }

        private Dictionary<string, List<string>> read()
        {
            var domains = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(m_file))
                return domains;
            foreach (string line in File.ReadAllLines(m_file))
            {
                int colon = line.IndexOf(':');
                if (line.TrimStart().StartsWith("#") || colon <= 0)
                    continue;
                var hosts = new List<string>();
                foreach (string host in line.Substring(colon + 1).Split(','))
                    if (host.Trim().Length > 0)
                        hosts.Add(host.Trim());
                domains[line.Substring(0, colon).Trim()] = hosts;
            }
            return domains;
        }

        public IList<string> FindDomains()
        {
            return new List<string>(read().Keys);
        }

        public IList<string> FindServers(string domain, bool activeDirectory, int timeoutSeconds, IList<Login> accounts)
        {
            List<string> hosts;
            return read().TryGetValue(domain, out hosts) ? hosts : new List<string>();
        }
    }
}
