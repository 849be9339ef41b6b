/*
 * Shows the settings of one past discovery run, picked from a history, without letting the user
 * change them. OnDiscoveryHistorySelected fills the domain and IP lists, the method labels, the
 * timeouts, the ping and connect flags and both login panels from the chosen header. For each kind
 * of discovery that is off, it shows a notice and dims that kind's controls. The Older and Newer
 * buttons step through History, and Close closes Slider. Both properties are used without null
 * checks, so they must be set before a history item is shown or a button is clicked.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Quest.ServerDiscovery.Engine;
using Quest.ServerDiscovery.Engine.Configuration;
using Quest.ServerDiscovery.Engine.Configuration.Logins;
using Quest.Toad.Controls;
using DevExpress.LookAndFeel;

namespace Quest.ServerDiscovery.UI
{
    public partial class DiscoverySettingsControl : BaseUserControl
    {
        public DiscoverySettingsControl()
        {
            InitializeComponent();

            // Image index 0 is the domain icon and index 1 the IP icon; the Items.Add calls in
            // OnDiscoveryHistorySelected depend on this order.
            imgList = new ImageCollection();
            imgList.Images.Add(global::Quest.ServerDiscovery.UI.Properties.Resources.domain);
            imgList.Images.Add(global::Quest.ServerDiscovery.UI.Properties.Resources.IP);

            lbDomains.ImageList = lbIPAddresses.ImageList = imgList;

            loginsControlWin.Freeze();
            loginsControlSql.Freeze();

            // Theme and system color changes rerun setInfoBackground so the notices keep matching
            // their list boxes.
            SystemColorsChanged += setInfoBackground;
            UserLookAndFeel.Default.StyleChanged += setInfoBackground;
        }

        public Slider Slider { get; set; }

        public DetailedHistory History { get; set; }

        /// <summary>
        /// Rebuilds every field from discovery.Discovery, so nothing from a previously shown run
        /// remains.
        /// </summary>
        public void OnDiscoveryHistorySelected(DiscoveryHeader discovery)
        {
            Slider.Text = Quest.ServerDiscovery.Engine.Resources.DiscoveryOptions + " " + discovery.DiscoveryDateTime.ToString();

            // The list is cleared before the enable check, so a run with domain discovery off
            // shows an empty list instead of the previous run's domains.
            lbDomains.Items.Clear();
            if (discovery.Discovery.EnableDomainDiscovery)
            {
                foreach (DomainSupportName dom in discovery.Discovery.DomainsToSearch)
                {
                    lbDomains.Items.Add(dom, 0);
                }
            }
            lblDomainDiscoveryDisabled.Visible = picInfoDomains.Visible = !discovery.Discovery.EnableDomainDiscovery;
            lblDomains.Enabled = lbDomains.Enabled = lblDomainMethodsApplied.Enabled = lblDomainMethods.Enabled =
                lblDomainDiscoveryDisabled.Enabled = discovery.Discovery.EnableDomainDiscovery;

            lbIPAddresses.Items.Clear();
            if (discovery.Discovery.EnableIPAddressDiscovery)
            {
                foreach (AddressRange rng in discovery.Discovery.AddressRangesToSearch)
                {
                    // Only ranges marked Selected are listed, even when IP discovery is on.
                    if (rng.Selected)
                    {
                        lbIPAddresses.Items.Add(rng, 1);
                    }
                }
            }
            lblIPDiscoveryDisabled.Visible = picInfoIP.Visible = !discovery.Discovery.EnableIPAddressDiscovery;
            lblIPAddresses.Enabled = lbIPAddresses.Enabled = lblIPMethodsApplied.Enabled = lblIPMethods.Enabled =
                lblIPDiscoveryDisabled.Enabled = discovery.Discovery.EnableIPAddressDiscovery;

            // Recolors now as well as on theme events, so the notices match the list boxes just
            // after their Enabled state changes.
            setInfoBackground(this, EventArgs.Empty);
            
            // Every method but the last is followed by a newline. With both domain methods on, the
            // text is "Net Enum", a newline, then "Active Directory". With only Net Enum on, it
            // ends in a newline.
            string discoveryMethods = string.Empty;
            if (discovery.Discovery.UseServerEnum)
            {
                discoveryMethods = discoveryMethods + "Net Enum" + Environment.NewLine;
            }
            if (discovery.Discovery.UseActiveDirectorySearch)
            {
                discoveryMethods += "Active Directory";
            }
            lblDomainMethods.Text = discoveryMethods;

            // The same pattern applies here: with Network Registry and TCP Connect on, the label
            // reads "Network Registry", a newline, then "TCP Connect".
            discoveryMethods = string.Empty;
            if (discovery.Discovery.UseNetworkRegistry)
            {
                discoveryMethods = discoveryMethods + "Network Registry" + Environment.NewLine;
            }
            if (discovery.Discovery.UseWMI)
            {
                discoveryMethods = discoveryMethods + "WMI Search" + Environment.NewLine;
            }
            if (discovery.Discovery.UseLoginAttempt)
            {
                discoveryMethods = discoveryMethods + "Login Attempt" + Environment.NewLine;
            }
            if (discovery.Discovery.UseTCPConnect)
            {
                discoveryMethods += "TCP Connect";
            }
            lblIPMethods.Text = discoveryMethods;

            tbDomainTimeout.Text = discovery.Discovery.DomainSearchTimeout.ToString();
            cbPingBeforeDiscovery.Checked = discovery.Discovery.EnablePing;
            tbPingTimeout.Text = discovery.Discovery.PingTimeout.ToString();
            cbTryToConnect.Checked = discovery.Discovery.AutoTrySQLLogins;
            loginsControlWin.UseCurrentCredentials = discovery.Discovery.UseCurrentLoginForWinAuth;
            loginsControlWin.UseAdditionalCredentials = discovery.Discovery.UseWindowsLoginsList;
            loginsControlWin.SetLogins(discovery.Discovery.WindowsLogins);
            loginsControlSql.UseCurrentCredentials = discovery.Discovery.UseCurrentLoginForSQLAuth;
            loginsControlSql.UseAdditionalCredentials = discovery.Discovery.UseSQLLoginsList;
            loginsControlSql.SetLogins(discovery.Discovery.SQLLogins);

            // Turning off the button at each end of the history keeps navigation from going past
            // the newest or oldest run.
            btnNewer.Enabled = !History.IsNewestItemSelected;
            btnOlder.Enabled = !History.IsOldestItemSelected;
        }

        /// <summary>
        /// Copies each list box's background onto its info picture and disabled notice.
        /// </summary>
        private void setInfoBackground(object sender, EventArgs e)
        {
            picInfoDomains.BackColor = lblDomainDiscoveryDisabled.BackColor = lbDomains.BackColor;
            picInfoIP.BackColor = lblIPDiscoveryDisabled.BackColor = lbIPAddresses.BackColor;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Slider.Close();
        }

        private void btnOlder_Click(object sender, EventArgs e)
        {
            History.SelectOlderHistoryItem();
        }

        private void btnNewer_Click(object sender, EventArgs e)
        {
            History.SelectNewerHistoryItem();
        }
    }
}
