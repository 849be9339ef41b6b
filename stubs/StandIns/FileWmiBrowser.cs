// Stand-in for the Windows Management service (WMI) of remote computers, which this machine lacks:
// the SQL Server instances each address's registry holds, and the Windows accounts it accepts,
// come from a settings file, one address a line:
//   ADDRESS: SERVER\INSTANCE PORT VERSION, SERVER PORT VERSION | LOGIN PASSWORD, LOGIN PASSWORD
// With no accounts listed, any account is accepted. The current account is this process's user
// name and is accepted when that name is listed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Quest.ServerDiscovery.Engine;

namespace Quest.ServerDiscovery.StandIns
{
    public class FileWmiBrowser : IWmiBrowser
    {
        private readonly string m_file;

        public FileWmiBrowser(string file)
        {
            m_file = file;
        }

        public IList<Dictionary<string, string>> FindInstances(IPAddress address, string loginName, string password)
        {
            var instances = new List<Dictionary<string, string>>();
            if (!File.Exists(m_file))
                return instances;
            foreach (string line in File.ReadAllLines(m_file))
            {
                int colon = line.IndexOf(':');
                if (line.TrimStart().StartsWith("#") || colon <= 0 || line.Substring(0, colon).Trim() != address.ToString())
                    continue;
                string[] parts = line.Substring(colon + 1).Split('|');
                string[][] accounts = words(parts.Length > 1 ? parts[1] : string.Empty);
                if (accounts.Length > 0 && !accounts.Any(a => a[0].Equals(loginName ?? Environment.UserName, StringComparison.OrdinalIgnoreCase)
                    && (loginName == null || (a.Length > 1 ? a[1] : string.Empty) == (password ?? string.Empty))))
                    throw new UnauthorizedAccessException("Access denied to " + address);
                foreach (string[] instance in words(parts[0]))
                {
                    string[] name = instance[0].Split('\\');
                    instances.Add(new Dictionary<string, string>
                    {
                        { "ServerName", name[0] },
                        { "InstanceName", name.Length > 1 ? name[1] : "MSSQLSERVER" },
                        { "tcp", instance.Length > 1 ? instance[1] : string.Empty },
                        { "Version", instance.Length > 2 ? instance[2] : string.Empty }
                    });
                }
            }
            return instances;
        }

        /// <summary>The comma-separated entries of a list, each split into its words.</summary>
        private static string[][] words(string list)
        {
            return list.Split(',').Select(e => e.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).Where(w => w.Length > 0).ToArray();
        }
    }
}
