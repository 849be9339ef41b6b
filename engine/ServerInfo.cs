using System.Collections.Generic;
using System.Net;
using Quest.ServerDiscovery.Engine.Configuration;
using Quest.ServerDiscovery.Engine.Configuration.Logins;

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

        /// <summary>
        /// The host names of the SQL Servers of a domain, by NetServerEnum or Active Directory. The
        /// Active Directory search is handed the Windows accounts to try in order (null: the current one).
        /// </summary>
        IList<string> FindServers(string domain, bool activeDirectory, int timeoutSeconds, IList<Login> accounts);
    }

    /// <summary>
    /// The Windows Management service of a remote computer (WMI Connection). The program that hosts
    /// the engine hands in the implementation for its platform.
    /// </summary>
    public interface IWmiBrowser
    {
        /// <summary>
        /// The SQL Server instances that the computer's registry lists, each as ServerName,
        /// InstanceName, tcp and Version; reached with the current account when loginName is null.
        /// Throws UnauthorizedAccessException when the account is refused.
        /// </summary>
        IList<Dictionary<string, string>> FindInstances(IPAddress address, string loginName, string password);
    }

    public static class ServerInfo
    {
        public enum DomainType
        {
            All
        }

        /// <summary>Set by the hosting program; without it no domain is found.</summary>
        public static IDomainBrowser DomainBrowser { get; set; }

        /// <summary>Set by the hosting program; without it nothing is found by WMI Connection.</summary>
        public static IWmiBrowser WmiBrowser { get; set; }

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
