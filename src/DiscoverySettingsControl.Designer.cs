namespace Quest.ServerDiscovery.UI
{
    partial class DiscoverySettingsControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscoverySettingsControl));
            this.xtraTabControlOptions = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.picInfoIP = new DevExpress.XtraEditors.PictureEdit();
            this.picInfoDomains = new DevExpress.XtraEditors.PictureEdit();
            this.lblIPDiscoveryDisabled = new DevExpress.XtraEditors.LabelControl();
            this.lbIPAddresses = new DevExpress.XtraEditors.ImageListBoxControl();
            this.lblDomainDiscoveryDisabled = new DevExpress.XtraEditors.LabelControl();
            this.lbDomains = new DevExpress.XtraEditors.ImageListBoxControl();
            this.lblIPMethods = new DevExpress.XtraEditors.LabelControl();
            this.lblDomainMethods = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.lblAutoConnect = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tbPingTimeout = new DevExpress.XtraEditors.TextEdit();
            this.tbDomainTimeout = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.cbTryToConnect = new DevExpress.XtraEditors.CheckEdit();
            this.cbPingBeforeDiscovery = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblIPAddresses = new DevExpress.XtraEditors.LabelControl();
            this.lblIPMethodsApplied = new DevExpress.XtraEditors.LabelControl();
            this.lblDomains = new DevExpress.XtraEditors.LabelControl();
            this.lblDomainMethodsApplied = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageWinLogins = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.loginsControlSql = new Quest.ServerDiscovery.UI.LoginsControl();
            this.loginsControlWin = new Quest.ServerDiscovery.UI.LoginsControl();
            this.btnOlder = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewer = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlOptions)).BeginInit();
            this.xtraTabControlOptions.SuspendLayout();
            this.xtraTabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoDomains.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbIPAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbDomains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPingTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDomainTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTryToConnect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPingBeforeDiscovery.Properties)).BeginInit();
            this.xtraTabPageWinLogins.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControlOptions
            // 
            resources.ApplyResources(this.xtraTabControlOptions, "xtraTabControlOptions");
            this.helpTopicProvider.SetHelpFile(this.xtraTabControlOptions, "");
            this.helpTopicProvider.SetHelpTopic(this.xtraTabControlOptions, "");
            this.xtraTabControlOptions.Name = "xtraTabControlOptions";
            this.xtraTabControlOptions.SelectedTabPage = this.xtraTabPageGeneral;
            this.xtraTabControlOptions.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageGeneral,
            this.xtraTabPageWinLogins});
            // 
            // xtraTabPageGeneral
            // 
            this.xtraTabPageGeneral.Controls.Add(this.picInfoIP);
            this.xtraTabPageGeneral.Controls.Add(this.picInfoDomains);
            this.xtraTabPageGeneral.Controls.Add(this.lblIPDiscoveryDisabled);
            this.xtraTabPageGeneral.Controls.Add(this.lbIPAddresses);
            this.xtraTabPageGeneral.Controls.Add(this.lblDomainDiscoveryDisabled);
            this.xtraTabPageGeneral.Controls.Add(this.lbDomains);
            this.xtraTabPageGeneral.Controls.Add(this.lblIPMethods);
            this.xtraTabPageGeneral.Controls.Add(this.lblDomainMethods);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl10);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl11);
            this.xtraTabPageGeneral.Controls.Add(this.lblAutoConnect);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl9);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl8);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl7);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl6);
            this.xtraTabPageGeneral.Controls.Add(this.tbPingTimeout);
            this.xtraTabPageGeneral.Controls.Add(this.tbDomainTimeout);
            this.xtraTabPageGeneral.Controls.Add(this.checkEdit2);
            this.xtraTabPageGeneral.Controls.Add(this.cbTryToConnect);
            this.xtraTabPageGeneral.Controls.Add(this.cbPingBeforeDiscovery);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl5);
            this.xtraTabPageGeneral.Controls.Add(this.lblIPAddresses);
            this.xtraTabPageGeneral.Controls.Add(this.lblIPMethodsApplied);
            this.xtraTabPageGeneral.Controls.Add(this.lblDomains);
            this.xtraTabPageGeneral.Controls.Add(this.lblDomainMethodsApplied);
            this.helpTopicProvider.SetHelpFile(this.xtraTabPageGeneral, "");
            this.helpTopicProvider.SetHelpTopic(this.xtraTabPageGeneral, "");
            this.xtraTabPageGeneral.Name = "xtraTabPageGeneral";
            resources.ApplyResources(this.xtraTabPageGeneral, "xtraTabPageGeneral");
            // 
            // picInfoIP
            // 
            resources.ApplyResources(this.picInfoIP, "picInfoIP");
            this.picInfoIP.EditValue = global::Quest.ServerDiscovery.UI.Properties.Resources.InfoDisabled;
            this.helpTopicProvider.SetHelpFile(this.picInfoIP, "");
            this.helpTopicProvider.SetHelpTopic(this.picInfoIP, "");
            this.picInfoIP.Name = "picInfoIP";
            this.picInfoIP.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picInfoIP.Properties.Appearance.BackColor")));
            this.picInfoIP.Properties.Appearance.Options.UseBackColor = true;
            this.picInfoIP.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // picInfoDomains
            // 
            resources.ApplyResources(this.picInfoDomains, "picInfoDomains");
            this.picInfoDomains.EditValue = global::Quest.ServerDiscovery.UI.Properties.Resources.InfoDisabled;
            this.helpTopicProvider.SetHelpFile(this.picInfoDomains, "");
            this.helpTopicProvider.SetHelpTopic(this.picInfoDomains, "");
            this.picInfoDomains.Name = "picInfoDomains";
            this.picInfoDomains.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picInfoDomains.Properties.Appearance.BackColor")));
            this.picInfoDomains.Properties.Appearance.Options.UseBackColor = true;
            this.picInfoDomains.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // lblIPDiscoveryDisabled
            // 
            resources.ApplyResources(this.lblIPDiscoveryDisabled, "lblIPDiscoveryDisabled");
            this.lblIPDiscoveryDisabled.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblIPDiscoveryDisabled.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.helpTopicProvider.SetHelpFile(this.lblIPDiscoveryDisabled, "");
            this.helpTopicProvider.SetHelpTopic(this.lblIPDiscoveryDisabled, "");
            this.lblIPDiscoveryDisabled.Name = "lblIPDiscoveryDisabled";
            // 
            // lbIPAddresses
            // 
            this.helpTopicProvider.SetHelpFile(this.lbIPAddresses, "");
            this.helpTopicProvider.SetHelpTopic(this.lbIPAddresses, "");
            this.lbIPAddresses.ItemHeight = 20;
            resources.ApplyResources(this.lbIPAddresses, "lbIPAddresses");
            this.lbIPAddresses.Name = "lbIPAddresses";
            // 
            // lblDomainDiscoveryDisabled
            // 
            resources.ApplyResources(this.lblDomainDiscoveryDisabled, "lblDomainDiscoveryDisabled");
            this.lblDomainDiscoveryDisabled.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblDomainDiscoveryDisabled.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.helpTopicProvider.SetHelpFile(this.lblDomainDiscoveryDisabled, "");
            this.helpTopicProvider.SetHelpTopic(this.lblDomainDiscoveryDisabled, "");
            this.lblDomainDiscoveryDisabled.Name = "lblDomainDiscoveryDisabled";
            // 
            // lbDomains
            // 
            this.helpTopicProvider.SetHelpFile(this.lbDomains, "");
            this.helpTopicProvider.SetHelpTopic(this.lbDomains, "");
            this.lbDomains.ItemHeight = 20;
            resources.ApplyResources(this.lbDomains, "lbDomains");
            this.lbDomains.Name = "lbDomains";
            // 
            // lblIPMethods
            // 
            resources.ApplyResources(this.lblIPMethods, "lblIPMethods");
            this.lblIPMethods.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.helpTopicProvider.SetHelpFile(this.lblIPMethods, "");
            this.helpTopicProvider.SetHelpTopic(this.lblIPMethods, "");
            this.lblIPMethods.Name = "lblIPMethods";
            // 
            // lblDomainMethods
            // 
            resources.ApplyResources(this.lblDomainMethods, "lblDomainMethods");
            this.lblDomainMethods.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.helpTopicProvider.SetHelpFile(this.lblDomainMethods, "");
            this.helpTopicProvider.SetHelpTopic(this.lblDomainMethods, "");
            this.lblDomainMethods.Name = "lblDomainMethods";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.helpTopicProvider.SetHelpFile(this.labelControl10, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl10, "");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.helpTopicProvider.SetHelpFile(this.labelControl11, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl11, "");
            this.labelControl11.Name = "labelControl11";
            // 
            // lblAutoConnect
            // 
            resources.ApplyResources(this.lblAutoConnect, "lblAutoConnect");
            this.helpTopicProvider.SetHelpFile(this.lblAutoConnect, "");
            this.helpTopicProvider.SetHelpTopic(this.lblAutoConnect, "");
            this.lblAutoConnect.Name = "lblAutoConnect";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.helpTopicProvider.SetHelpFile(this.labelControl9, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl9, "");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.helpTopicProvider.SetHelpFile(this.labelControl8, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl8, "");
            this.labelControl8.LineVisible = true;
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.helpTopicProvider.SetHelpFile(this.labelControl7, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl7, "");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.helpTopicProvider.SetHelpFile(this.labelControl6, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl6, "");
            this.labelControl6.Name = "labelControl6";
            // 
            // tbPingTimeout
            // 
            resources.ApplyResources(this.tbPingTimeout, "tbPingTimeout");
            this.helpTopicProvider.SetHelpFile(this.tbPingTimeout, "");
            this.helpTopicProvider.SetHelpTopic(this.tbPingTimeout, "");
            this.tbPingTimeout.Name = "tbPingTimeout";
            this.tbPingTimeout.Properties.ReadOnly = true;
            // 
            // tbDomainTimeout
            // 
            resources.ApplyResources(this.tbDomainTimeout, "tbDomainTimeout");
            this.helpTopicProvider.SetHelpFile(this.tbDomainTimeout, "");
            this.helpTopicProvider.SetHelpTopic(this.tbDomainTimeout, "");
            this.tbDomainTimeout.Name = "tbDomainTimeout";
            this.tbDomainTimeout.Properties.ReadOnly = true;
            // 
            // checkEdit2
            // 
            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.helpTopicProvider.SetHelpFile(this.checkEdit2, "");
            this.helpTopicProvider.SetHelpTopic(this.checkEdit2, "");
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.AutoWidth = true;
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            // 
            // cbTryToConnect
            // 
            resources.ApplyResources(this.cbTryToConnect, "cbTryToConnect");
            this.helpTopicProvider.SetHelpFile(this.cbTryToConnect, "");
            this.helpTopicProvider.SetHelpTopic(this.cbTryToConnect, "");
            this.cbTryToConnect.Name = "cbTryToConnect";
            this.cbTryToConnect.Properties.AutoWidth = true;
            this.cbTryToConnect.Properties.Caption = resources.GetString("cbTryToConnect.Properties.Caption");
            // 
            // cbPingBeforeDiscovery
            // 
            resources.ApplyResources(this.cbPingBeforeDiscovery, "cbPingBeforeDiscovery");
            this.helpTopicProvider.SetHelpFile(this.cbPingBeforeDiscovery, "");
            this.helpTopicProvider.SetHelpTopic(this.cbPingBeforeDiscovery, "");
            this.cbPingBeforeDiscovery.Name = "cbPingBeforeDiscovery";
            this.cbPingBeforeDiscovery.Properties.AutoWidth = true;
            this.cbPingBeforeDiscovery.Properties.Caption = resources.GetString("cbPingBeforeDiscovery.Properties.Caption");
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.helpTopicProvider.SetHelpFile(this.labelControl5, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl5, "");
            this.labelControl5.Name = "labelControl5";
            // 
            // lblIPAddresses
            // 
            this.helpTopicProvider.SetHelpFile(this.lblIPAddresses, "");
            this.helpTopicProvider.SetHelpTopic(this.lblIPAddresses, "");
            resources.ApplyResources(this.lblIPAddresses, "lblIPAddresses");
            this.lblIPAddresses.Name = "lblIPAddresses";
            // 
            // lblIPMethodsApplied
            // 
            resources.ApplyResources(this.lblIPMethodsApplied, "lblIPMethodsApplied");
            this.helpTopicProvider.SetHelpFile(this.lblIPMethodsApplied, "");
            this.helpTopicProvider.SetHelpTopic(this.lblIPMethodsApplied, "");
            this.lblIPMethodsApplied.Name = "lblIPMethodsApplied";
            // 
            // lblDomains
            // 
            this.helpTopicProvider.SetHelpFile(this.lblDomains, "");
            this.helpTopicProvider.SetHelpTopic(this.lblDomains, "");
            resources.ApplyResources(this.lblDomains, "lblDomains");
            this.lblDomains.Name = "lblDomains";
            // 
            // lblDomainMethodsApplied
            // 
            resources.ApplyResources(this.lblDomainMethodsApplied, "lblDomainMethodsApplied");
            this.helpTopicProvider.SetHelpFile(this.lblDomainMethodsApplied, "");
            this.helpTopicProvider.SetHelpTopic(this.lblDomainMethodsApplied, "");
            this.lblDomainMethodsApplied.Name = "lblDomainMethodsApplied";
            // 
            // xtraTabPageWinLogins
            // 
            this.xtraTabPageWinLogins.Controls.Add(this.labelControl3);
            this.xtraTabPageWinLogins.Controls.Add(this.labelControl4);
            this.xtraTabPageWinLogins.Controls.Add(this.labelControl1);
            this.xtraTabPageWinLogins.Controls.Add(this.labelControl2);
            this.xtraTabPageWinLogins.Controls.Add(this.loginsControlSql);
            this.xtraTabPageWinLogins.Controls.Add(this.loginsControlWin);
            this.helpTopicProvider.SetHelpFile(this.xtraTabPageWinLogins, "");
            this.helpTopicProvider.SetHelpTopic(this.xtraTabPageWinLogins, "");
            this.xtraTabPageWinLogins.Name = "xtraTabPageWinLogins";
            resources.ApplyResources(this.xtraTabPageWinLogins, "xtraTabPageWinLogins");
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.helpTopicProvider.SetHelpFile(this.labelControl3, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl3, "");
            this.labelControl3.LineVisible = true;
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.helpTopicProvider.SetHelpFile(this.labelControl4, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl4, "");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.helpTopicProvider.SetHelpFile(this.labelControl1, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl1, "");
            this.labelControl1.LineVisible = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.helpTopicProvider.SetHelpFile(this.labelControl2, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl2, "");
            this.labelControl2.Name = "labelControl2";
            // 
            // loginsControlSql
            // 
            this.loginsControlSql.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("loginsControlSql.Appearance.BackColor")));
            this.loginsControlSql.Appearance.Options.UseBackColor = true;
            this.helpTopicProvider.SetHelpFile(this.loginsControlSql, "");
            this.helpTopicProvider.SetHelpTopic(this.loginsControlSql, "");
            resources.ApplyResources(this.loginsControlSql, "loginsControlSql");
            this.loginsControlSql.LoginType = Quest.ServerDiscovery.Engine.Configuration.Logins.LoginType.Sql;
            this.loginsControlSql.Name = "loginsControlSql";
            this.loginsControlSql.UseAdditionalCredentials = true;
            this.loginsControlSql.UseCurrentCredentials = true;
            // 
            // loginsControlWin
            // 
            this.loginsControlWin.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("loginsControlWin.Appearance.BackColor")));
            this.loginsControlWin.Appearance.Options.UseBackColor = true;
            this.helpTopicProvider.SetHelpFile(this.loginsControlWin, "");
            this.helpTopicProvider.SetHelpTopic(this.loginsControlWin, "");
            resources.ApplyResources(this.loginsControlWin, "loginsControlWin");
            this.loginsControlWin.LoginType = Quest.ServerDiscovery.Engine.Configuration.Logins.LoginType.WindowsLogin;
            this.loginsControlWin.Name = "loginsControlWin";
            this.loginsControlWin.UseAdditionalCredentials = true;
            this.loginsControlWin.UseCurrentCredentials = true;
            // 
            // btnOlder
            // 
            resources.ApplyResources(this.btnOlder, "btnOlder");
            this.helpTopicProvider.SetHelpFile(this.btnOlder, "");
            this.helpTopicProvider.SetHelpTopic(this.btnOlder, "");
            this.btnOlder.Name = "btnOlder";
            this.btnOlder.Click += new System.EventHandler(this.btnOlder_Click);
            // 
            // btnNewer
            // 
            resources.ApplyResources(this.btnNewer, "btnNewer");
            this.helpTopicProvider.SetHelpFile(this.btnNewer, "");
            this.helpTopicProvider.SetHelpTopic(this.btnNewer, "");
            this.btnNewer.Name = "btnNewer";
            this.btnNewer.Click += new System.EventHandler(this.btnNewer_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.helpTopicProvider.SetHelpFile(this.btnClose, "");
            this.helpTopicProvider.SetHelpTopic(this.btnClose, "");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DiscoverySettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNewer);
            this.Controls.Add(this.btnOlder);
            this.Controls.Add(this.xtraTabControlOptions);
            this.helpTopicProvider.SetHelpFile(this, "");
            this.helpTopicProvider.SetHelpTopic(this, "");
            this.Name = "DiscoverySettingsControl";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlOptions)).EndInit();
            this.xtraTabControlOptions.ResumeLayout(false);
            this.xtraTabPageGeneral.ResumeLayout(false);
            this.xtraTabPageGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoDomains.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbIPAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbDomains)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPingTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDomainTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTryToConnect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPingBeforeDiscovery.Properties)).EndInit();
            this.xtraTabPageWinLogins.ResumeLayout(false);
            this.xtraTabPageWinLogins.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControlOptions;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageGeneral;
        private DevExpress.XtraEditors.LabelControl lblIPAddresses;
        private DevExpress.XtraEditors.LabelControl lblIPMethodsApplied;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWinLogins;
        private DevExpress.XtraEditors.CheckEdit cbTryToConnect;
        private DevExpress.XtraEditors.CheckEdit cbPingBeforeDiscovery;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit tbPingTimeout;
        private DevExpress.XtraEditors.TextEdit tbDomainTimeout;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblDomains;
        private DevExpress.XtraEditors.LabelControl lblDomainMethodsApplied;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl lblIPMethods;
        private DevExpress.XtraEditors.LabelControl lblDomainMethods;
        private DevExpress.XtraEditors.SimpleButton btnOlder;
        private DevExpress.XtraEditors.SimpleButton btnNewer;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl lblAutoConnect;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private LoginsControl loginsControlWin;
        private DevExpress.XtraEditors.LabelControl lblIPDiscoveryDisabled;
        private DevExpress.XtraEditors.LabelControl lblDomainDiscoveryDisabled;
        private LoginsControl loginsControlSql;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ImageListBoxControl lbDomains;
        private DevExpress.XtraEditors.ImageListBoxControl lbIPAddresses;
        private DevExpress.XtraEditors.PictureEdit picInfoIP;
        private DevExpress.XtraEditors.PictureEdit picInfoDomains;
        private DevExpress.Utils.ImageCollection imgList;
    }
}
