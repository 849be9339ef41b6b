namespace Quest.ServerDiscovery.UI.DiscoveryWizard
{
    partial class IPDiscoveryStep
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbUseIPDiscovery = new DevExpress.XtraEditors.CheckEdit();
            this.groupMethods = new DevExpress.XtraEditors.GroupControl();
            this.m_chkTCPConnect = new DevExpress.XtraEditors.CheckEdit();
            this.m_chkAttemptLogin = new DevExpress.XtraEditors.CheckEdit();
            this.m_chkWMIConn = new DevExpress.XtraEditors.CheckEdit();
            this.m_chkRegConn = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ipListPanel = new Quest.ServerDiscovery.UI.IpListPanel();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseIPDiscovery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupMethods)).BeginInit();
            this.groupMethods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkTCPConnect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkAttemptLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkWMIConn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkRegConn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.helpTopicProvider.SetHelpFile(this.labelControl1, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl1, "");
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new System.Drawing.Point(159, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(422, 13);
            this.labelControl1.TabIndex = 1;
            // 
            // cbUseIPDiscovery
            // 
            this.cbUseIPDiscovery.EditValue = true;
            this.helpTopicProvider.SetHelpFile(this.cbUseIPDiscovery, "");
            this.helpTopicProvider.SetHelpTopic(this.cbUseIPDiscovery, "");
            this.cbUseIPDiscovery.Location = new System.Drawing.Point(9, 9);
            this.cbUseIPDiscovery.Name = "cbUseIPDiscovery";
            this.cbUseIPDiscovery.Properties.AutoWidth = true;
            this.cbUseIPDiscovery.Properties.Caption = "Discover by IP addresses";
            this.cbUseIPDiscovery.Size = new System.Drawing.Size(144, 19);
            this.cbUseIPDiscovery.TabIndex = 0;
            this.cbUseIPDiscovery.CheckedChanged += new System.EventHandler(this.checkUseIPDiscovery_CheckedChanged);
            // 
            // groupMethods
            // 
            this.groupMethods.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupMethods.Controls.Add(this.m_chkTCPConnect);
            this.groupMethods.Controls.Add(this.m_chkAttemptLogin);
            this.groupMethods.Controls.Add(this.m_chkWMIConn);
            this.groupMethods.Controls.Add(this.m_chkRegConn);
            this.groupMethods.Controls.Add(this.labelControl5);
            this.groupMethods.Controls.Add(this.labelControl4);
            this.groupMethods.Controls.Add(this.labelControl3);
            this.groupMethods.Controls.Add(this.labelControl2);
            this.helpTopicProvider.SetHelpFile(this.groupMethods, "");
            this.helpTopicProvider.SetHelpTopic(this.groupMethods, "");
            this.groupMethods.Location = new System.Drawing.Point(309, 35);
            this.groupMethods.Name = "groupMethods";
            this.groupMethods.Size = new System.Drawing.Size(272, 277);
            this.groupMethods.TabIndex = 3;
            this.groupMethods.Text = "Discovery Methods";
            // 
            // m_chkTCPConnect
            // 
            this.m_chkTCPConnect.EditValue = true;
            this.helpTopicProvider.SetHelpFile(this.m_chkTCPConnect, "");
            this.helpTopicProvider.SetHelpTopic(this.m_chkTCPConnect, "");
            this.m_chkTCPConnect.Location = new System.Drawing.Point(11, 222);
            this.m_chkTCPConnect.Name = "m_chkTCPConnect";
            this.m_chkTCPConnect.Properties.AutoWidth = true;
            this.m_chkTCPConnect.Properties.Caption = "TCP Connect";
            this.m_chkTCPConnect.Size = new System.Drawing.Size(85, 19);
            this.m_chkTCPConnect.TabIndex = 6;
            // 
            // m_chkAttemptLogin
            // 
            this.m_chkAttemptLogin.EditValue = true;
            this.helpTopicProvider.SetHelpFile(this.m_chkAttemptLogin, "");
            this.helpTopicProvider.SetHelpTopic(this.m_chkAttemptLogin, "");
            this.m_chkAttemptLogin.Location = new System.Drawing.Point(11, 158);
            this.m_chkAttemptLogin.Name = "m_chkAttemptLogin";
            this.m_chkAttemptLogin.Properties.AutoWidth = true;
            this.m_chkAttemptLogin.Properties.Caption = "Login Attempt";
            this.m_chkAttemptLogin.Size = new System.Drawing.Size(90, 19);
            this.m_chkAttemptLogin.TabIndex = 4;
            // 
            // m_chkWMIConn
            // 
            this.m_chkWMIConn.EditValue = true;
            this.helpTopicProvider.SetHelpFile(this.m_chkWMIConn, "");
            this.helpTopicProvider.SetHelpTopic(this.m_chkWMIConn, "");
            this.m_chkWMIConn.Location = new System.Drawing.Point(11, 93);
            this.m_chkWMIConn.Name = "m_chkWMIConn";
            this.m_chkWMIConn.Properties.AutoWidth = true;
            this.m_chkWMIConn.Properties.Caption = "WMI Connection";
            this.m_chkWMIConn.Size = new System.Drawing.Size(102, 19);
            this.m_chkWMIConn.TabIndex = 2;
            // 
            // m_chkRegConn
            // 
            this.m_chkRegConn.EditValue = true;
            this.helpTopicProvider.SetHelpFile(this.m_chkRegConn, "");
            this.helpTopicProvider.SetHelpTopic(this.m_chkRegConn, "");
            this.m_chkRegConn.Location = new System.Drawing.Point(11, 28);
            this.m_chkRegConn.Name = "m_chkRegConn";
            this.m_chkRegConn.Properties.AutoWidth = true;
            this.m_chkRegConn.Properties.Caption = "Network Registry Connection";
            this.m_chkRegConn.Size = new System.Drawing.Size(163, 19);
            this.m_chkRegConn.TabIndex = 0;
            // 
            // labelControl5
            // 
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.helpTopicProvider.SetHelpFile(this.labelControl5, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl5, "");
            this.labelControl5.Location = new System.Drawing.Point(29, 240);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(219, 26);
            this.labelControl5.TabIndex = 7;
            this.labelControl5.Text = "Opens a TCP connection to a remote computer on the specific SQL Server ports.";
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.helpTopicProvider.SetHelpFile(this.labelControl4, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl4, "");
            this.labelControl4.Location = new System.Drawing.Point(29, 177);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(235, 39);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "Connects to an instance and populates the list of SQL Server instances based on t" +
    "he replies from the remote computer.";
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.helpTopicProvider.SetHelpFile(this.labelControl3, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl3, "");
            this.labelControl3.Location = new System.Drawing.Point(29, 112);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(235, 39);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Connects to WMI service on each selected IP address and then searches remote comp" +
    "uter\'s registry for installed SQL Server instances. ";
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.helpTopicProvider.SetHelpFile(this.labelControl2, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl2, "");
            this.labelControl2.Location = new System.Drawing.Point(29, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(235, 39);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Connects to each selected IP address and searches remote computer\'s register for " +
    "installed SQL Server instances.";
            // 
            // ipListPanel
            // 
            this.helpTopicProvider.SetHelpFile(this.ipListPanel, "");
            this.helpTopicProvider.SetHelpTopic(this.ipListPanel, "");
            this.ipListPanel.Location = new System.Drawing.Point(26, 35);
            this.ipListPanel.Name = "ipListPanel";
            this.ipListPanel.Size = new System.Drawing.Size(274, 277);
            this.ipListPanel.TabIndex = 2;
            // 
            // IPDiscoveryStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupMethods);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.cbUseIPDiscovery);
            this.Controls.Add(this.ipListPanel);
            this.helpTopicProvider.SetHelpFile(this, "");
            this.helpTopicProvider.SetHelpTopic(this, "");
            this.Name = "IPDiscoveryStep";
            this.Size = new System.Drawing.Size(590, 320);
            ((System.ComponentModel.ISupportInitialize)(this.cbUseIPDiscovery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupMethods)).EndInit();
            this.groupMethods.ResumeLayout(false);
            this.groupMethods.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkTCPConnect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkAttemptLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkWMIConn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkRegConn.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit cbUseIPDiscovery;
        private DevExpress.XtraEditors.GroupControl groupMethods;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private IpListPanel ipListPanel;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit m_chkAttemptLogin;
        private DevExpress.XtraEditors.CheckEdit m_chkWMIConn;
        private DevExpress.XtraEditors.CheckEdit m_chkRegConn;
        private DevExpress.XtraEditors.CheckEdit m_chkTCPConnect;

    }
}
