using System.IO;
using Quest.ServerDiscovery.Engine;
using Quest.ServerDiscovery.StandIns;
using Quest.ServerDiscovery.UI;
using Xunit;

namespace Quest.ServerDiscovery.Tests
{
    public class UITests
    {
        [Fact]
        public void ReportExportsHoldTheDiscoveredServerAndTheDocumentOpensAndSaves()
        {
            var document = new DiscoveryDocument();
            using (var server = new SqlServerStandIn(System.Net.IPAddress.Loopback, 0, 0, "LOOPHOST", "INST1", "15.0.2000.5"))
            {
                Discovery discovery = EngineTests.LoopbackDiscovery(server);
                Assert.True(discovery.Discover());
                document.AddDiscovery(discovery);
            }
            var report = new PrintReport(document.LastDiscovery, document.LastDiscovery.FoundInstances);
            string html = Path.GetTempFileName();
            report.ExportToHtml(html);
            Assert.Contains("LOOPHOST\\INST1", File.ReadAllText(html));

            string file = Path.GetTempFileName(), copy = Path.GetTempFileName();
            document.SaveDocument(file);
            var control = new MainControl();
            control.Open(file);
            Assert.Equal(file, control.DocumentFileName);
            Assert.True(control.Save(copy));
            Assert.Contains("LOOPHOST", File.ReadAllText(copy));
        }
    }
}
