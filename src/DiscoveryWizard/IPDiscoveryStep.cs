/*
 * Reads and writes the IP-address part of the shared Discovery settings for the wizard. The user
 * turns IP discovery on or off, edits address ranges and picks probe methods. When the step is
 * entered with Next, it loads the saved values, except on a first discovery. When the user leaves
 * with Next, it checks the input and then copies the controls back into Discovery.
 */
using Quest.ServerDiscovery.Engine;
using Quest.ServerDiscovery.Engine.Configuration;
using Quest.Toad.Gui.Confirmations;

namespace Quest.ServerDiscovery.UI.DiscoveryWizard
{
    public partial class IPDiscoveryStep : BaseStep 
    {
        private void checkUseIPDiscovery_CheckedChanged(object sender, System.EventArgs e)
        {
            // One checkbox enables both the range list and the methods group together; the
            // designer checks it by default.
            ipListPanel.Enabled = groupMethods.Enabled = cbUseIPDiscovery.Checked;
        }

        public IPDiscoveryStep()
        {
            InitializeComponent();
        }

        protected override void ShownFromNext()
        {
            Wizard.FocusNextButton();
            // On a first discovery the designer defaults stay, with every method checked.
            if (!Discovery.IsFirstDiscovery)
            {
                cbUseIPDiscovery.Checked = Discovery.EnableIPAddressDiscovery;
                ipListPanel.SetRangeList(Discovery.AddressRangesToSearch);
                m_chkRegConn.Checked = Discovery.UseNetworkRegistry;
                m_chkWMIConn.Checked = Discovery.UseWMI;
                m_chkAttemptLogin.Checked = Discovery.UseLoginAttempt;
                m_chkTCPConnect.Checked = Discovery.UseTCPConnect;
            } 
        }

        protected override bool ClosingFromNext()
        {
            // Returning false keeps the wizard on this step, and Discovery is updated only after
            // both checks pass.
            if(cbUseIPDiscovery.Checked && ipListPanel.RangeList.Count < 1)
            {
                ConfirmationForm.Show(Resources.Warning, Resources.SelectIpError);
                return false;
            }

            // At least one discovery kind, IP or domain, must stay enabled.
            if (!cbUseIPDiscovery.Checked && !Discovery.EnableDomainDiscovery)
            {
                ConfirmationForm.Show(Resources.Warning, Resources.NoDiscoveryMethodSelected);
                return false;
            }

            Discovery.EnableIPAddressDiscovery = cbUseIPDiscovery.Checked;
            Discovery.AddressRangesToSearch = ipListPanel.RangeList;
            Discovery.UseNetworkRegistry = m_chkRegConn.Checked;
            Discovery.UseWMI = m_chkWMIConn.Checked;
            Discovery.UseLoginAttempt = m_chkAttemptLogin.Checked;
            Discovery.UseTCPConnect = m_chkTCPConnect.Checked;

            return base.ClosingFromNext();
        }
    }
}
