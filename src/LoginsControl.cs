/*
 * Hosts login settings: two check boxes, one for using the current Windows identity and one for an
 * extra credentials list, an icon chosen by login type, and a nested LoginsListControl. Login
 * lists are handed to and from the nested control unchanged. Freeze makes the whole control
 * read-only.
 */
using Quest.ServerDiscovery.Engine.Configuration.Logins;
using Quest.ServerDiscovery.UI.Properties;
using Quest.Toad.Controls;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System;
using DevExpress.XtraEditors;

namespace Quest.ServerDiscovery.UI
{
	public partial class LoginsControl : BaseUserControl
	{
		LoginType m_loginType;

        public LoginsControl()
        {
            InitializeComponent();

            string winIdentity = Environment.UserDomainName + (Environment.UserDomainName == string.Empty ? string.Empty : @"\") + Environment.UserName;
            checkUseCurrentCreds.Text += @" (" + winIdentity + @")";
        }

		public void Freeze()
		{
			// A disabled check box means Freeze has already run, and returning here avoids adding
			// a second set of labels.
			if (!checkUseCurrentCreds.Enabled)
				return;

			makeCheckBoxDisabled(checkUseCurrentCreds);
			makeCheckBoxDisabled(checkUseCredsList);
			loginsListControl.Freeze();
		}
		private void makeCheckBoxDisabled(CheckEdit cb)
		{
			// The caption moves to a new label placed over the check box, 20 pixels right and 3
			// down, while the check box itself is left blank and disabled.
			LabelControl lb = new LabelControl();
			lb.Text = cb.Text;
			cb.Text = string.Empty;
			lb.Location = new Point(cb.Left + 20, cb.Top + 3);
			cb.Parent.Controls.Add(lb);
			lb.BringToFront();
			cb.Enabled = false;
		}

        public LoginType LoginType
		{
			get
			{
				return m_loginType;
			}
			set
			{
				m_loginType = value;
				// Any value other than WindowsLogin shows the SQL icon.
				picLogin.Image = (value == LoginType.WindowsLogin ? Resources.user_win : Resources.user_SQL);
			}
        }

		public bool UseCurrentCredentials
        {
            get
            {
                return checkUseCurrentCreds.Checked;
            }
            set
            {
                checkUseCurrentCreds.Checked = value;
            }
        }

		public bool UseAdditionalCredentials
        {
            get
            {
                return checkUseCredsList.Checked;
            }
            set
            {
                checkUseCredsList.Checked = value;
            }
        }

		public void SetLogins(List<Login> logins)
        {
            loginsListControl.SetLogins(logins);
        }
		public List<Login> GetLogins()
        {
            return loginsListControl.GetLogins();
        }
    }
}
