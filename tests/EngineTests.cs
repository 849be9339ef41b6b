using System;
using System.IO;
using System.Linq;
using System.Net;
using Quest.ServerDiscovery.Engine;
using Quest.ServerDiscovery.Engine.Configuration;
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
            using (var server = new SqlServerStandIn(IPAddress.Loopback, 0, 0, "LOOPHOST", "INST1", "15.0.2000.5"))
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
    }
}
