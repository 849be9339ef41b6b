using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Quest.ServerDiscovery.Engine;
using Quest.ServerDiscovery.Engine.Configuration;
using Quest.ServerDiscovery.Engine.Configuration.Logins;
using Quest.ServerDiscovery.StandIns;
using Xunit;

namespace Quest.ServerDiscovery.Tests
{
    public class EngineTests
    {
        internal static Discovery LoopbackDiscovery(SqlServerStandIn server)
        {
            TestSetup.Init();
            DiscoveryOptions.Instance.BrowserPort = server.BrowserPort;
            var range = new AddressRange();
            Assert.True(range.FromString("127.0.0.1-127.0.0.3:" + server.Port));
            var disco = new Discovery { EnableDomainDiscovery = false };
            disco.AddressRangesToSearch.Add(range);
            return disco;
        }

        [Fact]
        public void DiscoveryFindsTheStandInThenMarksItUnchangedAndMissing()
        {
            var document = new DiscoveryDocument();
            using (var server = new SqlServerStandIn(IPAddress.Loopback, 0, 0, "LOOPHOST", "INST1", "15.0.2000.5", "RTM", "Developer Edition"))
            {
                Discovery first = LoopbackDiscovery(server);
                Assert.True(first.Discover());
                document.AddDiscovery(first);
                SqlServerInfo found = Assert.Single(first.FoundInstances);
                Assert.Equal("LOOPHOST\\INST1", found.FullName);
                Assert.Equal(server.Port, found.Port);
                Assert.Equal(new Version(15, 0, 2000, 5), found.GeneralInformation.ProductVersion);
                Assert.Equal("2019", found.VersionName);
                Assert.Equal(ServerStatusEnum.New, found.Status);

                var second = new Discovery(document.LastDiscovery);
                Assert.True(second.Discover());
                document.AddDiscovery(second);
                Assert.Equal(ServerStatusEnum.Unchanged, Assert.Single(second.FoundInstances).Status);
                Assert.Equal(1, second.DiscoveryHeader.InstanceCountUnchanged);
            }
            var third = new Discovery(document.LastDiscovery);
            Assert.True(third.Discover());
            document.AddDiscovery(third);
            Assert.Equal(ServerStatusEnum.Missing, Assert.Single(third.FoundInstances).Status);
            Assert.Equal(1, third.DiscoveryHeader.InstanceCountMissed);
            Assert.Equal(0, third.DiscoveryHeader.InstanceCountDiscovered);

            string file = Path.GetTempFileName();
            document.DiscoveryHistoryHeaders.Last().Comment = "first run";
            document.SetBaseline(document.DiscoveryHistoryHeaders.Last());
            document.SaveDocument(file);
            var loaded = new DiscoveryDocument();
            loaded.LoadDocument(file);
            Assert.Equal(3, loaded.DiscoveryHistoryHeaders.Count);
            Assert.False(loaded.Changed);
            DiscoveryHeader oldest = loaded.DiscoveryHistoryHeaders.Last();
            Assert.Equal("first run", oldest.Comment);
            Assert.True(oldest.IsBaseline);
            Assert.Equal("LOOPHOST\\INST1", oldest.Discovery.FoundInstances[0].FullName);
            Assert.Equal(ServerStatusEnum.Missing, loaded.LastDiscovery.FoundInstances[0].Status);
        }

        [Fact]
        public void AnAddressWithoutAHostNameIsNamedByTheWholeAddress()
        {
            using (var server = new SqlServerStandIn(IPAddress.Parse("127.0.0.2"), 0, 0, "HOSTTWO", "MSSQLSERVER", "14.0.1000.169", "RTM", "Developer Edition"))
            {
                TestSetup.Init();
                var range = new AddressRange();
                Assert.True(range.FromString("127.0.0.2:" + server.Port));
                var disco = new Discovery { EnableDomainDiscovery = false, UseNetworkRegistry = false, UseWMI = false, UseLoginAttempt = false, EnablePing = false };
                disco.AddressRangesToSearch.Add(range);
                Assert.True(disco.Discover());
                Assert.Equal("127.0.0.2," + server.Port, Assert.Single(disco.FoundInstances).FullName);
            }
        }

        /// <summary>A WMI service that accepts only the login "good" with the password "pw" and records who asked.</summary>
        private class RecordingWmiBrowser : IWmiBrowser
        {
            public readonly List<string> Asked = new List<string>();

            public IList<Dictionary<string, string>> FindInstances(IPAddress address, string loginName, string password)
            {
                Asked.Add(loginName ?? "(current)");
                if (loginName != "good" || password != "pw")
                    throw new UnauthorizedAccessException();
                return new List<Dictionary<string, string>> { new Dictionary<string, string> { { "ServerName", "WMIHOST" }, { "InstanceName", "INST2" }, { "tcp", "1500" }, { "Version", "14.0.1000.169" } } };
            }
        }

        [Fact]
        public void WmiTriesTheWindowsAccountsInOrderUntilOneIsAccepted()
        {
            TestSetup.Init();
            var wmi = new RecordingWmiBrowser();
            ServerInfo.WmiBrowser = wmi;
            try
            {
                var range = new AddressRange();
                Assert.True(range.FromString("127.0.0.1:1"));
                var disco = new Discovery { EnableDomainDiscovery = false, UseNetworkRegistry = false, UseLoginAttempt = false, UseTCPConnect = false, EnablePing = false };
                disco.AddressRangesToSearch.Add(range);
                disco.UseCurrentLoginForWinAuth = disco.UseWindowsLoginsList = true;
                disco.WindowsLogins = new List<Login>
                {
                    new Login { LoginName = "bad", Password = "pw" },
                    new Login { LoginName = "good", Password = "pw", Enabled = false },
                    new Login { LoginName = "good", Password = "pw" },
                    new Login { LoginName = "after", Password = "pw" }
                };
                Assert.True(disco.Discover());
                Assert.Equal(new[] { "(current)", "bad", "good" }, wmi.Asked);
                SqlServerInfo found = Assert.Single(disco.FoundInstances);
                Assert.Equal("WMIHOST\\INST2", found.FullName);
                Assert.Equal(1500, found.Port);
                Assert.Equal(Discovery.MethodWmi, found.Method);

                // Only refused accounts: nothing is found.
                wmi.Asked.Clear();
                disco.UseCurrentLoginForWinAuth = false;
                disco.WindowsLogins.RemoveAt(2);
                Assert.True(disco.Discover());
                Assert.Equal(new[] { "bad", "after" }, wmi.Asked);
                Assert.Empty(disco.FoundInstances);
            }
            finally
            {
                ServerInfo.WmiBrowser = null;
            }
        }

        [Fact]
        public void LoginAttemptKeepsTheFirstAcceptedLoginAndReadsTheServerProperties()
        {
            using (var server = new SqlServerStandIn(IPAddress.Loopback, 0, 0, "LOOPHOST", "INST1", "13.0.5026.0", "SP2", "Standard Edition", "sa:,auditor:secret"))
            using (new SqlServerStandIn(IPAddress.Parse("127.0.0.2"), server.Port, 0, "HOSTTWO", "INST1", "13.0.5026.0", "SP2", "Standard Edition"))
            {
                TestSetup.Init();
                var range = new AddressRange();
                // 127.0.0.2 refuses every login: Login Attempt does not list it.
                Assert.True(range.FromString("127.0.0.1-127.0.0.2:" + server.Port));
                var disco = new Discovery { EnableDomainDiscovery = false, UseNetworkRegistry = false, UseWMI = false, UseTCPConnect = false, EnablePing = false };
                disco.AddressRangesToSearch.Add(range);
                disco.UseCurrentLoginForSQLAuth = false;
                disco.UseSQLLoginsList = true;
                disco.SQLLogins = new List<Login>
                {
                    new Login { LoginName = "auditor", Password = "wrong", LoginType = LoginType.Sql },
                    new Login { LoginName = "auditor", Password = "secret", LoginType = LoginType.Sql },
                    new Login { LoginName = "sa", Password = "", LoginType = LoginType.Sql }
                };
                Assert.True(disco.Discover());
                SqlServerInfo found = Assert.Single(disco.FoundInstances);
                Assert.Equal(Discovery.MethodLoginAttempt, found.Method);
                Assert.Equal("auditor", found.DbaLogin);
                Assert.Equal("secret", found.DbaPassword);
                Assert.False(found.DbaWinAuth);
                Assert.Equal(new Version(13, 0, 5026, 0), found.GeneralInformation.ProductVersion);
                Assert.Equal("SP2", found.GeneralInformation.ProductServicePack);
                Assert.Equal("Standard Edition", found.GeneralInformation.ProductEdition);

                // Found first by the domain search, with its version but no edition, it keeps what the login read.
                string domains = Path.GetTempFileName();
                File.WriteAllText(domains, "LOOPDOMAIN: 127.0.0.1");
                ServerInfo.DomainBrowser = new FileDomainBrowser(domains);
                DiscoveryOptions.Instance.BrowserPort = server.BrowserPort;
                disco.EnableDomainDiscovery = true;
                disco.DomainsToSearch.Add(new DomainSupportName("LOOPDOMAIN"));
                Assert.True(disco.Discover());
                ServerInfo.DomainBrowser = null;
                Assert.Equal("Standard Edition", disco.FoundInstances.Find("LOOPHOST\\INST1").GeneralInformation.ProductEdition);
            }
        }
    }
}
