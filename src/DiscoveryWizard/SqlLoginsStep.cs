using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quest.ServerDiscovery.Engine.Configuration;

namespace Quest.ServerDiscovery.UI.DiscoveryWizard {
	public class SqlLoginsStep : BaseStep {
		IContainer components = null;

		//-------------------------------------------------------------------------------
		protected override void Dispose (bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		//-------------------------------------------------------------------------------
		private void InitializeComponent () {
			this.loginsControl = new LoginsControl();
			base.SuspendLayout();
			this.loginsControl.Dock = DockStyle.Fill;
			helpTopicProvider.SetHelpFile(this.loginsControl, "");
			helpTopicProvider.SetHelpTopic(this.loginsControl, "");
			this.loginsControl.Location = new Point(9, 9);
			this.loginsControl.LoginType = Quest.ServerDiscovery.Engine.Configuration.Logins.LoginType.Sql;
			this.loginsControl.Name = "loginsControl";
			this.loginsControl.Size = new Size(572, 302);
			this.loginsControl.TabIndex = 4;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.loginsControl);
			helpTopicProvider.SetHelpFile(this, "");
			helpTopicProvider.SetHelpTopic(this, "");
			base.Name = "SqlLoginsStep";
			base.Padding = new Padding(9);
			base.Size = new Size(590, 320);
			base.ResumeLayout(false);
		}
		private LoginsControl loginsControl;

		//-------------------------------------------------------------------------------
		public SqlLoginsStep () {
			InitializeComponent ();
		}

		//-------------------------------------------------------------------------------
		protected override void ShownFromNext () {
			Wizard.FocusNextButton ();

			setControlValuesFromDiscovery ();
		}

		//-------------------------------------------------------------------------------
		protected override bool ClosingFromNext () {
			// Writes back the same three values that setControlValuesFromDiscovery reads, so a new
			// setting must be added to both.
			Discovery.UseCurrentLoginForSQLAuth = loginsControl.UseCurrentCredentials;
			Discovery.UseSQLLoginsList = loginsControl.UseAdditionalCredentials;
			Discovery.SQLLogins = loginsControl.GetLogins ();

			// Closing is never refused here, so Next always moves on.
			return base.ClosingFromNext ();
		}

		//-------------------------------------------------------------------------------
		public override void RestoreToDefault () {
			// The Discovery settings are overwritten with the saved defaults first and the control
			// is then refreshed from them. Resetting only the control would be undone on the next
			// Next.
			Discovery.UseCurrentLoginForSQLAuth = DiscoveryOptions.Instance.UseCurrentLoginForSQLAuth;
			Discovery.UseSQLLoginsList = DiscoveryOptions.Instance.UseSQLLoginsList;
			Discovery.SQLLogins = DiscoveryOptions.Instance.SQLLogins;
			setControlValuesFromDiscovery ();
		}

		//-------------------------------------------------------------------------------
		private void setControlValuesFromDiscovery () {
			loginsControl.UseCurrentCredentials = Discovery.UseCurrentLoginForSQLAuth;
			loginsControl.UseAdditionalCredentials = Discovery.UseSQLLoginsList;
			loginsControl.SetLogins (Discovery.SQLLogins);
		}
	}
}
