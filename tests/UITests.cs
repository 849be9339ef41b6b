using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Quest.ServerDiscovery.Engine;
using Quest.ServerDiscovery.Engine.Configuration;
using Quest.ServerDiscovery.StandIns;
using Quest.ServerDiscovery.UI;
using Quest.ServerDiscovery.UI.DiscoveryWizard;
using Quest.Toad.Controls.Wizard;
using Xunit;

namespace Quest.ServerDiscovery.Tests
{
    public class UITests
    {
        private static SqlServerStandIn Server(string address = "127.0.0.1", int port = 0, int browserPort = 0)
        {
            return new SqlServerStandIn(System.Net.IPAddress.Parse(address), port, browserPort, address == "127.0.0.1" ? "LOOPHOST" : "HOST" + address.Split('.').Last(), "INST1", "15.0.2000.5");
        }

        private static List<SqlServerInfo> Rows(MainControl main)
        {
            var view = Ui.Get<GridView>(main, "m_gridView");
            return Enumerable.Range(0, view.DataRowCount).Select(i => (SqlServerInfo)view.GetRow(i)).ToList();
        }

        [Fact]
        public void NewDiscoveryGoesThroughTheWizardPagesAndListsTheFoundServer()
        {
            using (SqlServerStandIn server = Server())
            {
                List<AddressRange> ranges = EngineTests.LoopbackDiscovery(server).AddressRangesToSearch;
                DiscoveryOptions.Instance.ShowWelcomeWizardPage = DiscoveryOptions.Instance.ShowFinishWizardPage = true;
                Form window = Host.Program.CreateWindow(null);
                window.Show();
                MainControl main = Ui.All(window).OfType<MainControl>().Single();
                Ui.Click(main, "barBtnNewDiscovery");
                WizardControl control = Ui.All(main).OfType<WizardControl>().Single();
                var wizard = Ui.Get<Wizard>(control, "wizard");
                Assert.Same(Ui.Get<WizardPage>(control, "wpWelcome"), wizard.Page);
                wizard.Page.PageHideChecked = true;
                wizard.Next();
                Ui.Get<CheckEdit>(Ui.Get<DomainDiscoveryStep>(control, "domainDiscoveryStep"), "cbUseDomainDiscovery").Checked = false;
                wizard.Next();
                // Nothing to search: a warning keeps the IP page.
                Ui.Answer(dialog => Ui.Press(dialog, "OK"));
                wizard.Next();
                Assert.Same(Ui.Get<WizardPage>(control, "wpTCPIPDiscovery"), wizard.Page);
                Ui.Get<IpListPanel>(Ui.Get<IPDiscoveryStep>(control, "tcpipDiscoveryStep"), "ipListPanel").SetRangeList(ranges);
                for (int page = 0; page < 4; page++) wizard.Next();
                Ui.Until(() => wizard.Page == Ui.Get<WizardPage>(control, "wpFinish"));
                wizard.Page.PageHideChecked = true;
                wizard.Next();
                Ui.Until(() => !Ui.All(main).OfType<WizardControl>().Any());

                Assert.Equal("LOOPHOST\\INST1", Rows(main).Single().FullName);
                Assert.False(DiscoveryOptions.Instance.ShowWelcomeWizardPage);
                Assert.False(DiscoveryOptions.Instance.ShowFinishWizardPage);
                window.Dispose();
            }
        }
    }
}
