/*
 * Edits the Windows-login settings of a discovery run. On arriving via Next, the step copies
 * Discovery's current-login flag, additional-list flag and login list into the embedded logins
 * control, and on leaving via Next it writes them back. RestoreToDefault resets those Discovery
 * values from the shared DiscoveryOptions instance and then reloads the control.
 */
using System.Windows.Forms;
using Quest.ServerDiscovery.Engine.Configuration.Logins;

namespace Quest.ServerDiscovery.UI.DiscoveryWizard
{
    public partial class WinLoginsStep : BaseStep
    {
        public WinLoginsStep()
        {
            InitializeComponent();
        }

        protected override void ShownFromNext()
        {
            Wizard.FocusNextButton();
            // These lines repeat setControlValuesFromDiscovery, so the two must stay in step.
            loginsControl.UseCurrentCredentials = Discovery.UseCurrentLoginForWinAuth;
            loginsControl.UseAdditionalCredentials = Discovery.UseWindowsLoginsList;
            loginsControl.SetLogins(Discovery.WindowsLogins);
        }

        protected override bool ClosingFromNext()
        {
            Discovery.UseCurrentLoginForWinAuth = loginsControl.UseCurrentCredentials;
            Discovery.UseWindowsLoginsList = loginsControl.UseAdditionalCredentials;
            // Edits reach Discovery only on this Next path.
            Discovery.WindowsLogins = loginsControl.GetLogins();
            // The base result decides whether the step may close.
            return base.ClosingFromNext();
        }

        public override void RestoreToDefault()
        {
            Discovery.UseCurrentLoginForWinAuth = Engine.Configuration.DiscoveryOptions.Instance.UseCurrentLoginForWinAuth;
            Discovery.UseWindowsLoginsList = Engine.Configuration.DiscoveryOptions.Instance.UseWindowsLoginsList;
            Discovery.WindowsLogins = Engine.Configuration.DiscoveryOptions.Instance.WindowsLogins;
            // Discovery is reset first so that the reload shows the defaults.
            setControlValuesFromDiscovery();
        }

        private void setControlValuesFromDiscovery()
        {
            loginsControl.UseCurrentCredentials = Discovery.UseCurrentLoginForWinAuth;
            loginsControl.UseAdditionalCredentials = Discovery.UseWindowsLoginsList;
            loginsControl.SetLogins(Discovery.WindowsLogins);
        }
    }
}
