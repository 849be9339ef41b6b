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
        private static SqlServerStandIn Server(string address = "127.0.0.1", int port = 0, int browserPort = 0, string logins = null)
        {
            return new SqlServerStandIn(System.Net.IPAddress.Parse(address), port, browserPort, address == "127.0.0.1" ? "LOOPHOST" : "HOST" + address.Split('.').Last(), "INST1", "15.0.2000.5", "RTM", "Developer Edition", logins);
        }

        private static List<SqlServerInfo> Rows(MainControl main)
        {
            var view = Ui.Get<GridView>(main, "m_gridView");
            return Enumerable.Range(0, view.DataRowCount).Select(i => (SqlServerInfo)view.GetRow(i)).ToList();
        }

        /// <summary>The window after Rediscover added a second run to its document.</summary>
        private static MainControl Rediscovered(SqlServerStandIn server, out DiscoveryDocument document)
        {
            MainControl main = Ui.Window(server);
            DiscoveryDocument current = document = Ui.Get<DiscoveryDocument>(main, "m_currentDocument");
            Ui.Click(main, "barBtnRefresh");
            Ui.Until(() => current.DiscoveryHistoryHeaders.Count == 2 && Rows(main).Single().Status == ServerStatusEnum.Unchanged);
            return main;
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

        [Fact]
        public void RediscoverAddsAnUnchangedRunAndACanceledChangeDiscoveryKeepsTheDocument()
        {
            using (SqlServerStandIn server = Server())
            {
                MainControl main = Rediscovered(server, out DiscoveryDocument document);

                DiscoveryOptions.Instance.ShowWelcomeWizardPage = false;
                Ui.Click(main, "barBtnChangeDiscovery");
                WizardControl control = Ui.All(main).OfType<WizardControl>().Single();
                var wizard = Ui.Get<Wizard>(control, "wizard");
                Assert.Same(Ui.Get<WizardPage>(control, "wpDomainDiscovery"), wizard.Page);
                wizard.Cancel();
                Ui.Until(() => !Ui.All(main).OfType<WizardControl>().Any());
                Assert.Equal(2, document.DiscoveryHistoryHeaders.Count);
                main.FindForm().Dispose();
            }
        }

        [Fact]
        public void TheGridSortsAddressesAsNumbersFiltersByStatusGroupsAndFinds()
        {
            using (SqlServerStandIn first = Server())
            using (Server("127.0.0.2", first.Port, first.BrowserPort))
            {
                var tenth = new SqlServerStandIn(System.Net.IPAddress.Parse("127.0.0.10"), first.Port, first.BrowserPort, "HOST10", "INST1", "14.0.3000.16", "RTM", "Developer Edition");
                MainControl main = Ui.Window(first, "127.0.0.1-127.0.0.10:" + first.Port);
                var view = Ui.Get<GridView>(main, "m_gridView");
                view.ToggleSort(Ui.Get<DevExpress.XtraGrid.Columns.GridColumn>(main, "m_colIPAddress"));
                Assert.Equal(new[] { "127.0.0.1", "127.0.0.2", "127.0.0.10" }, Rows(main).Select(r => r.IPAddress.ToString()));
                Assert.Equal("2019", view.GetRowCellDisplayText(0, Ui.Get<DevExpress.XtraGrid.Columns.GridColumn>(main, "m_colVersionName")));

                view.GroupBy(Ui.Get<DevExpress.XtraGrid.Columns.GridColumn>(main, "m_colVersionName"));
                Assert.True(view.IsGroupRow(-1));
                Ui.Click(main, "barBtnFindPanel");
                view.FindFilterText = "HOST2";
                Assert.Equal("HOST2\\INST1", Rows(main).Single().FullName);
                view.FindFilterText = string.Empty;

                Ui.Get<DevExpress.XtraBars.BarCheckItem>(main, "barBtnShowNew").Checked = false;
                Assert.Empty(Rows(main));

                // Rediscovered without HOST10, which is listed last as Missing with its own build: a
                // filtered and a found row show that, not the values of the rows shown before.
                tenth.Dispose();
                Ui.Click(main, "barBtnRefresh");
                Ui.Until(() => Rows(main).Count == 3);
                var build = Ui.Get<DevExpress.XtraGrid.Columns.GridColumn>(main, "m_colVersion");
                for (int row = 0; row < 3; row++) view.GetRowCellDisplayText(row, build);
                Ui.Get<DevExpress.XtraBars.BarCheckItem>(main, "barBtnShowUnchanged").Checked = false;
                Assert.Equal("14.0.3000.16", view.GetRowCellDisplayText(0, build));
                Ui.Get<DevExpress.XtraBars.BarCheckItem>(main, "barBtnShowUnchanged").Checked = true;
                Ui.Get<DevExpress.XtraBars.BarCheckItem>(main, "barBtnShowNew").Checked = true;
                view.FindFilterText = "HOST10";
                Assert.Equal("14.0.3000.16", view.GetRowCellDisplayText(0, build));
                main.FindForm().Dispose();
            }
        }

        [Fact]
        public void ConnectShowsTheSelectedServerInTheHostsConnectionDialog()
        {
            using (SqlServerStandIn server = Server())
            {
                MainControl main = Ui.Window(server);
                string shown = null;
                Ui.Answer(dialog => { shown = string.Join("\n", Ui.All(dialog).OfType<Label>().Select(l => l.Text)); Ui.Press(dialog, "Cancel"); });
                Ui.Click(main, "barBtnNewConnection");
                Assert.Contains("Server: LOOPHOST\\INST1", shown);
                main.FindForm().Dispose();
            }
        }

        [Fact]
        public void EachExportWritesTheListedServerAndAsksToOpenTheFile()
        {
            using (SqlServerStandIn server = Server())
            {
                MainControl main = Ui.Window(server);
                foreach (string format in new[] { "Xls", "Xlsx", "Pdf", "Html", "Xml", "Text" })
                {
                    string file = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + "." + format.ToLower());
                    bool asked = false;
                    Ui.Answer(Ui.FileName(file, "Save"), dialog => { asked = true; Ui.Press(dialog, "No"); });
                    Ui.Click(main, "barBtnExport" + format);
                    Assert.True(asked);
                    string text = format == "Xlsx" ? new StreamReader(ZipFile.OpenRead(file).GetEntry("xl/sharedStrings.xml").Open()).ReadToEnd()
                        : System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file));
                    Assert.True(format == "Pdf" ? text.StartsWith("%PDF") : text.Contains("LOOPHOST"), format);
                }
                // A text export that cannot be written leaves the grid as it was.
                Ui.Answer(Ui.FileName("/proc/servers.txt", "Save"));
                Assert.ThrowsAny<System.SystemException>(() => Ui.Click(main, "barBtnExportText"));
                Assert.Equal(0, Ui.Get<DevExpress.XtraGrid.Columns.GridColumn>(main, "m_colStatus").VisibleIndex);
                main.FindForm().Dispose();
            }
        }

        [Fact]
        public void TheDocumentSavesAndOpens()
        {
            using (SqlServerStandIn server = Server())
            {
                MainControl main = Ui.Window(server);
                string copy = Path.GetTempFileName();
                Assert.True(main.Save(copy));
                var control = new MainControl();
                control.Open(copy);
                Assert.Equal(copy, control.DocumentFileName);
                Assert.Equal("LOOPHOST\\INST1", Rows(control).Single().FullName);
                main.FindForm().Dispose();
            }
        }

        [Fact]
        public void HistoryListsRunsNewestFirstSetsABaselineTakesANoteShowsSettingsAndDeletes()
        {
            using (SqlServerStandIn server = Server())
            {
                MainControl main = Rediscovered(server, out DiscoveryDocument document);
                var history = Ui.Get<DetailedHistory>(main, "detailedHistory");
                var view = Ui.Get<GridView>(history, "m_gridView");
                Assert.Same(document.LastDiscovery.DiscoveryHeader, view.GetRow(0));

                view.FocusedRowHandle = 1;
                var older = (DiscoveryHeader)view.GetRow(1);
                Assert.Equal(ServerStatusEnum.New, Rows(main).Single().Status);
                Ui.Click(history, "barBtnSetBaseline");
                Assert.True(older.IsBaseline);
                Assert.Equal("Clear Baseline", Ui.Get<DevExpress.XtraBars.BarItem>(history, "barBtnSetBaseline").Caption);
                Ui.Click(history, "barBtnSetBaseline");
                Assert.False(older.IsBaseline);

                Ui.Answer(dialog => { ((CommentAddForm)dialog).Comment = "weekly check"; Ui.Press(dialog, "OK"); });
                Ui.Click(history, "barBtnAddNote");
                Assert.Equal("weekly check", older.Comment);
                // Deleting the shown (newest) run shows the remaining one.
                view.FocusedRowHandle = 0;
                Assert.Equal(ServerStatusEnum.Unchanged, Rows(main).Single().Status);
                Ui.Click(history, "barBtnDelete");
                Assert.Same(older, document.DiscoveryHistoryHeaders.Single());
                Assert.Equal(ServerStatusEnum.New, Rows(main).Single().Status);
                Assert.Equal(" 1  ", main.BarStaticItemServerNew.Caption);
                Assert.Contains(older.DiscoveryDateTime.ToString(), main.BarStaticItemDateDiscovery.Caption);
                Ui.Click(history, "barBtnViewSettings");
                Assert.Single(Ui.All(main).OfType<DiscoverySettingsControl>());
                main.FindForm().Dispose();
            }
        }

        [Fact]
        public void VulnerabilityCheckTriesTheWeakPasswordsAndReportsTheCount()
        {
            using (SqlServerStandIn weak = Server(logins: "sa:,auditor:secret"))
            using (Server("127.0.0.2", weak.Port, weak.BrowserPort, "auditor:Str0ng-Pa55"))
            {
                MainControl main = Ui.Window(weak, "127.0.0.1-127.0.0.2:" + weak.Port);
                SqlServerInfo[] rows = new[] { "127.0.0.1", "127.0.0.2" }.Select(a => Rows(main).Single(r => r.IPAddress.ToString() == a)).ToArray();
                rows[1].VulnerabilityPassword = true;
                string caption = null;
                Ui.Answer(dialog => { caption = dialog.Text; Ui.Press(dialog, "OK"); });
                Ui.Click(main, "barBtnCheck");
                VulnerabilityCheckControl check = Ui.All(main).OfType<VulnerabilityCheckControl>().Single();
                Ui.Until(() => caption != null && !Ui.All(main).OfType<VulnerabilityCheckControl>().Any());
                Assert.True(rows[0].VulnerabilityPassword);
                Assert.False(rows[1].VulnerabilityPassword);
                Assert.Equal(1, Ui.Get<int>(check, "m_vulnerable"));
                Assert.True(Ui.Get<DiscoveryDocument>(main, "m_currentDocument").Changed);
                main.FindForm().Dispose();
            }
        }
        [Fact]
        public void TheWizardEditorsAddEditDeleteImportAndExportTheirEntries()
        {
            TestSetup.Init();
            DiscoveryOptions.Instance.UserAddedDomains.AddRange(new[] { new DomainSupportName("branch.example.com"), new DomainSupportName("corp.example.com") });
            var form = new Form();
            var domains = new DomainPanel();
            var addresses = new IpListPanel();
            var logins = new LoginsListControl();
            form.Controls.AddRange(new Control[] { domains, addresses, logins });
            form.Show();
            var list = Ui.Get<CheckedListWithMultiSelection>(domains, "m_listDomainsControl");
            Ui.Get<TextEdit>(domains, "txtSearch").Text = "corp";
            Assert.Equal("corp.example.com", list.SelectedItems.Single().Value.ToString());

            Ui.Answer(dialog => { Ui.Get<TextEdit>(dialog, "m_domainName").Text = "SECONDDOM"; Ui.Press(dialog, "OK"); });
            Ui.Get<SimpleButton>(domains, "m_btnNewDomain").PerformClick();
            string file = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".txt");
            Ui.Answer(Ui.FileName(file, "Save"), dialog => Ui.Press(dialog, "OK"));
            Ui.Get<ToolStripMenuItem>(domains, "m_exportMenuItem").PerformClick();
            Assert.Contains("SECONDDOM", File.ReadAllLines(file));
            list.SelectedIndex = list.Items.FindIndex(item => item.Value.ToString() == "SECONDDOM");
            Ui.Get<SimpleButton>(domains, "m_btnDelete").PerformClick();
            Assert.DoesNotContain(list.Items, item => item.Value.ToString() == "SECONDDOM");
            Ui.Answer(Ui.FileName(file, "Open"));
            Ui.Get<ToolStripMenuItem>(domains, "m_importMenuItem").PerformClick();
            Assert.Contains(list.Items, item => item.Value.ToString() == "SECONDDOM" && item.Checked);

            // An invalid address is refused with a message and the dialog stays open for a range.
            Ui.Answer(dialog =>
            {
                Ui.Press(dialog, "OK");
                Ui.Get<CheckEdit>(dialog, "m_chkRange").Checked = true;
                Ui.Get<UI.IPAddress>(dialog, "m_boxAddrBeg").IPString = "127.0.0.1";
                Ui.Get<UI.IPAddress>(dialog, "m_boxAddrEnd").IPString = "127.0.0.3";
                Ui.Press(dialog, "OK");
            }, dialog => Ui.Press(dialog, "OK"));
            Ui.Get<SimpleButton>(addresses, "m_btnNewIPRange").PerformClick();
            Assert.Equal("127.0.0.1-127.0.0.3:1433", addresses.RangeList.Single().ToString());
            // With no row selected Edit opens nothing.
            Ui.Get<CheckedListWithMultiSelection>(addresses, "m_listIPControl").ClearSelection();
            Ui.Get<SimpleButton>(addresses, "m_btnEditIPRange").PerformClick();

            // A login without a name is refused with a message.
            Ui.Answer(dialog =>
            {
                Ui.Press(dialog, "OK");
                Ui.Get<TextEdit>(dialog, "m_loginName").Text = "sa";
                Ui.Press(dialog, "OK");
            }, dialog => Ui.Press(dialog, "OK"));
            Ui.Click(logins, "btnAdd");
            Ui.Answer(dialog => { Ui.Get<TextEdit>(dialog, "m_loginName").Text = "dbo"; Ui.Press(dialog, "OK"); });
            Ui.Click(logins, "btnEdit");
            Assert.Equal("dbo", logins.GetLogins().Single().LoginName);
            Ui.Answer(dialog => { Ui.Get<TextEdit>(dialog, "m_loginName").Text = "auditor"; Ui.Press(dialog, "OK"); });
            Ui.Click(logins, "btnAdd");
            var loginsList = Ui.Get<DevExpress.XtraEditors.CheckedListBoxControl>(logins, "loginsList");
            loginsList.SelectedIndex = 1;
            Ui.Click(logins, "btnRemove");
            // The remaining login is not selected: it cannot be moved.
            Ui.Click(logins, "btnMoveDown");
            Assert.Equal("dbo", logins.GetLogins().Single().LoginName);
            loginsList.SelectedIndex = 0;
            Ui.Click(logins, "btnRemove");
            Assert.Empty(logins.GetLogins());
            form.Dispose();
        }
        [Fact]
        public void PrintPreviewDrawsTheReportPage()
        {
            using (SqlServerStandIn server = Server())
            {
                MainControl main = Ui.Window(server);
                int inked = -1;
                Ui.Answer(dialog =>
                {
                    var controller = new System.Drawing.Printing.PreviewPrintController();
                    var document = ((PrintPreviewDialog)dialog).Document;
                    document.PrintController = controller;
                    document.Print();
                    var page = (System.Drawing.Bitmap)controller.GetPreviewPageInfo().Single().Image;
                    inked = Enumerable.Range(0, page.Width * page.Height / 4).Count(i => page.GetPixel(i * 4 % page.Width, i * 4 / page.Width).GetBrightness() < 0.5f);
                    dialog.Close();
                });
                main.DoPrintPreview();
                Assert.True(inked > 100, "inked pixels: " + inked);
                main.FindForm().Dispose();
            }
        }
    }
}
