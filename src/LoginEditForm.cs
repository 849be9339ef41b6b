/*
 * Edits one Login in a modal dialog. AddLogin makes an enabled SQL Server login and passes it to
 * EditLogin. EditLogin loads the login's name, password and type into the controls, shows the
 * dialog, and copies the values back only on OK. OK has no DialogResult of its own: its Click
 * handler sets one only when the trimmed name is non-empty, so an empty name keeps the dialog
 * open.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.ServerDiscovery.Engine;
using Quest.ServerDiscovery.Engine.Configuration.Logins;
using Quest.Toad.Gui;

namespace Quest.ServerDiscovery.UI
{
    /// <summary>
    /// Modal dialog for a login: name, password and type. AddLogin returns a new login or null on
    /// Cancel; EditLogin changes the given one in place. OK is refused on an empty name.
    /// </summary>
    public class LoginEditForm : BaseDialogForm
    {
        private LabelControl m_lblName;
        private TextEdit m_loginName;
        private LabelControl m_lblPassword;
        private TextEdit m_password;
        private CheckEdit m_chkWindows;
        private CheckEdit m_chkSql;
        private SimpleButton m_btnOk;
        private SimpleButton m_btnCancel;
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.m_lblName = new DevExpress.XtraEditors.LabelControl();
            this.m_loginName = new DevExpress.XtraEditors.TextEdit();
            this.m_lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.m_password = new DevExpress.XtraEditors.TextEdit();
            this.m_chkWindows = new DevExpress.XtraEditors.CheckEdit();
            this.m_chkSql = new DevExpress.XtraEditors.CheckEdit();
            this.m_btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // m_chkWindows
            // 
            this.m_chkWindows.Location = new System.Drawing.Point(12, 12);
            this.m_chkWindows.Name = "m_chkWindows";
            this.m_chkWindows.Properties.Caption = "&Windows login";
            this.m_chkWindows.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.m_chkWindows.Properties.RadioGroupIndex = 0;
            this.m_chkWindows.Size = new System.Drawing.Size(130, 19);
            this.m_chkWindows.TabIndex = 0;
            // 
            // m_chkSql
            // 
            this.m_chkSql.Location = new System.Drawing.Point(150, 12);
            this.m_chkSql.Name = "m_chkSql";
            this.m_chkSql.Properties.Caption = "S&QL Server login";
            this.m_chkSql.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.m_chkSql.Properties.RadioGroupIndex = 0;
            this.m_chkSql.Size = new System.Drawing.Size(140, 19);
            this.m_chkSql.TabIndex = 1;
            // 
            // m_lblName
            // 
            this.m_lblName.Location = new System.Drawing.Point(12, 44);
            this.m_lblName.Name = "m_lblName";
            this.m_lblName.Text = "&Login name:";
            // 
            // m_loginName
            // 
            this.m_loginName.Location = new System.Drawing.Point(100, 41);
            this.m_loginName.Name = "m_loginName";
            this.m_loginName.Size = new System.Drawing.Size(190, 20);
            this.m_loginName.TabIndex = 2;
            // 
            // m_lblPassword
            // 
            this.m_lblPassword.Location = new System.Drawing.Point(12, 72);
            this.m_lblPassword.Name = "m_lblPassword";
            this.m_lblPassword.Text = "&Password:";
            // 
            // m_password
            // 
            this.m_password.Location = new System.Drawing.Point(100, 69);
            this.m_password.Name = "m_password";
            this.m_password.Size = new System.Drawing.Size(190, 20);
            this.m_password.TabIndex = 3;
            this.m_password.UseSystemPasswordChar = true;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Location = new System.Drawing.Point(134, 104);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 4;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(215, 104);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 5;
            this.m_btnCancel.Text = "Cancel";
            // 
            // LoginEditForm
            // 
            this.AcceptButton = this.m_btnOk;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(304, 138);
            this.Controls.Add(this.m_chkWindows);
            this.Controls.Add(this.m_chkSql);
            this.Controls.Add(this.m_lblName);
            this.Controls.Add(this.m_loginName);
            this.Controls.Add(this.m_lblPassword);
            this.Controls.Add(this.m_password);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_btnCancel);
            this.Name = "LoginEditForm";
            this.ShowIcon = false;
            this.Text = "Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public LoginEditForm()
        {
            InitializeComponent();
            // This is only a default, because EditLogin sets both boxes from the login before the
            // dialog shows.
            m_chkSql.Checked = true;
        }

        /// <summary>Shows the dialog empty; returns the new login, or null when canceled.</summary>
        public Login AddLogin()
        {
            var login = new Login { Enabled = true, LoginType = LoginType.Sql };
            return EditLogin(login) ? login : null;
        }

        /// <summary>Shows the dialog with the login's values; on OK writes them back and returns true.</summary>
        public bool EditLogin(Login login)
        {
            m_loginName.Text = login.LoginName ?? string.Empty;
            m_password.Text = login.Password ?? string.Empty;
            m_chkWindows.Checked = login.LoginType == LoginType.WindowsLogin;
            // Any type other than WindowsLogin shows as a SQL Server login and is saved back as
            // LoginType.Sql on OK.
            m_chkSql.Checked = login.LoginType != LoginType.WindowsLogin;
            if (ShowDialog() != DialogResult.OK)
                return false;
            // The name is saved trimmed, the same form m_btnOk_Click checks, while the password is
            // kept exactly as typed.
            login.LoginName = m_loginName.Text.Trim();
            login.Password = m_password.Text;
            login.LoginType = m_chkWindows.Checked ? LoginType.WindowsLogin : LoginType.Sql;
            return true;
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // A name of only spaces trims to length 0 and counts as empty. The warning shows,
            // focus returns to the name box, and DialogResult stays unset, so the modal dialog
            // stays open.
            if (m_loginName.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, Resources.EmptyLoginName, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_loginName.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
