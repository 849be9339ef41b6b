using System.Collections.Generic;
using Quest.ServerDiscovery.Engine.Configuration;

namespace Quest.ServerDiscovery.Engine
{
    /// <summary>
    /// The Windows network services that domain discovery needs (NetServerEnum, Active Directory).
    /// The program that hosts the engine hands in the implementation for its platform.
    /// </summary>
    public interface IDomainBrowser
    {
        /// <summary>The domains this machine can see.</summary>
        IList<string> FindDomains();

        /// <summary>The host names of the SQL Servers of a domain, by NetServerEnum or Active Directory.</summary>
        IList<string> FindServers(string domain, bool activeDirectory, int timeoutSeconds);
    }

    public static class ServerInfo
    {
        public enum DomainType
        {
            All
        }

        /// <summary>Set by the hosting program; without it no domain is found.</summary>
        public static IDomainBrowser DomainBrowser { get; set; }

        public static DomainSupportName[] FindDomains(DomainType type)
        {
            if (DomainBrowser == null)
                return null;
            var names = new List<DomainSupportName>();
            foreach (string domain in DomainBrowser.FindDomains())
            {
                DomainSupportName name;
                if (DomainSupportName.TryParseString(domain, out name) && !names.Contains(name))
                    names.Add(name);
            }
            return names.ToArray();
        }
    }
}
