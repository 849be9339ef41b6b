/*
 * Shows a wizard step where the user chooses whether to discover servers by domain, which domains
 * to search, and which discovery methods to use. Init copies the settings saved on Discovery into
 * the controls, the check-box handlers keep the wizard's Next button and the dependent panels in
 * step with the choices, and ClosingFromNext checks the input and writes it back to Discovery.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.ServerDiscovery.Engine;
using Quest.Toad.Gui.Confirmations;

namespace Quest.ServerDiscovery.UI.DiscoveryWizard
{
    public class DomainDiscoveryStep : BaseStep
    {
        private IContainer components;
        private DomainPanel domainPanel;
        private GroupControl groupMethods;
        private CheckEdit cbUseDomainDiscovery;
        private LabelControl labelControl1;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private CheckEdit m_chkNetServerEnum;
        private CheckEdit m_chkADSearch;

        public DomainDiscoveryStep()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Next is allowed when domain discovery is off, or when at least one method is ticked; for
        /// example, discovery on with both methods cleared gives false.
        /// </summary>
        private void setNextEnabled()
        {
            Wizard.NextEnabled = !cbUseDomainDiscovery.Checked || m_chkNetServerEnum.Checked || m_chkADSearch.Checked;
        }

        public void Init()
        {
            // On a first discovery the controls keep their designer defaults, which start with all
            // three boxes ticked.
            if (!Discovery.IsFirstDiscovery)
            {
                domainPanel.SetCheckedDomainsList(Discovery.DomainsToSearch);
                cbUseDomainDiscovery.Checked = Discovery.UseActiveDirectorySearch;
                m_chkNetServerEnum.Checked = Discovery.UseServerEnum;
                cbUseDomainDiscovery.Checked = Discovery.EnableDomainDiscovery;
                m_chkADSearch.Checked = Discovery.UseActiveDirectorySearch;
            }
        }

        protected override void ShownFromNext()
        {
            Wizard.FocusNextButton();
            // Runs after the focus call, so the saved settings are loaded each time the step is
            // reached by moving forward.
            Init();
        }

        protected override bool ClosingFromNext()
        {
            // Returning false keeps the wizard on this step until at least one domain is chosen or
            // domain discovery is turned off.
            if (cbUseDomainDiscovery.Checked && domainPanel.GetDomains().Count < 1)
            {
                ConfirmationForm.Show(Resources.Warning, Resources.SelectDomainError);
                return false;
            }

            // These values are saved even when domain discovery is off.
            Discovery.EnableDomainDiscovery = cbUseDomainDiscovery.Checked;
            Discovery.DomainsToSearch = domainPanel.GetDomains();
            Discovery.UseServerEnum = m_chkNetServerEnum.Checked;
            Discovery.UseActiveDirectorySearch = m_chkADSearch.Checked;

            return base.ClosingFromNext();
        }

        private void checkUseDomainDiscovery_CheckedChanged(object sender, EventArgs e)
        {
            // The domain list and the method choices are only editable while domain discovery is
            // ticked.
            domainPanel.Enabled
                = groupMethods.Enabled
                    = cbUseDomainDiscovery.Checked;

            setNextEnabled();
        }

        private void m_chkNetServerEnum_CheckedChanged(object sender, EventArgs e)
        {
            setNextEnabled();
        }

        private void m_chkADSearch_CheckedChanged(object sender, EventArgs e)
        {
            setNextEnabled();
        }

        #region Designer Generated Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DomainDiscoveryStep));
            this.groupMethods = new DevExpress.XtraEditors.GroupControl();
            this.m_chkADSearch = new DevExpress.XtraEditors.CheckEdit();
            this.m_chkNetServerEnum = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbUseDomainDiscovery = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.domainPanel = new Quest.ServerDiscovery.UI.DomainPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupMethods)).BeginInit();
            this.groupMethods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkADSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkNetServerEnum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseDomainDiscovery.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupMethods
            // 
            this.groupMethods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupMethods.Controls.Add(this.m_chkADSearch);
            this.groupMethods.Controls.Add(this.m_chkNetServerEnum);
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
            // m_chkADSearch
            // 
            this.m_chkADSearch.EditValue = true;
            this.helpTopicProvider.SetHelpFile(this.m_chkADSearch, "");
            this.helpTopicProvider.SetHelpTopic(this.m_chkADSearch, "");
            this.m_chkADSearch.Location = new System.Drawing.Point(11, 136);
            this.m_chkADSearch.Name = "m_chkADSearch";
            this.m_chkADSearch.Properties.AutoWidth = true;
            this.m_chkADSearch.Properties.Caption = "Active Directory Search";
            this.m_chkADSearch.Size = new System.Drawing.Size(136, 19);
            this.m_chkADSearch.TabIndex = 2;
            this.m_chkADSearch.CheckedChanged += new System.EventHandler(this.m_chkADSearch_CheckedChanged);
            // 
            // m_chkNetServerEnum
            // 
            this.m_chkNetServerEnum.EditValue = true;
            this.helpTopicProvider.SetHelpFile(this.m_chkNetServerEnum, "");
            this.helpTopicProvider.SetHelpTopic(this.m_chkNetServerEnum, "");
            this.m_chkNetServerEnum.Location = new System.Drawing.Point(11, 31);
            this.m_chkNetServerEnum.Name = "m_chkNetServerEnum";
            this.m_chkNetServerEnum.Properties.AutoWidth = true;
            this.m_chkNetServerEnum.Properties.Caption = "New SQL Server Enum";
            this.m_chkNetServerEnum.Size = new System.Drawing.Size(130, 19);
            this.m_chkNetServerEnum.TabIndex = 0;
            this.m_chkNetServerEnum.CheckedChanged += new System.EventHandler(this.m_chkNetServerEnum_CheckedChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.helpTopicProvider.SetHelpFile(this.labelControl3, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl3, "");
            this.labelControl3.Location = new System.Drawing.Point(31, 158);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(235, 52);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Requests a list of SQL Server instances registered within Active Directory from t" +
    "he domain controller and searches for the instances in the list.";
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.helpTopicProvider.SetHelpFile(this.labelControl2, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl2, "");
            this.labelControl2.Location = new System.Drawing.Point(31, 52);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(235, 78);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = resources.GetString("labelControl2.Text");
            // 
            // cbUseDomainDiscovery
            // 
            this.cbUseDomainDiscovery.EditValue = true;
            this.helpTopicProvider.SetHelpFile(this.cbUseDomainDiscovery, "");
            this.helpTopicProvider.SetHelpTopic(this.cbUseDomainDiscovery, "");
            this.cbUseDomainDiscovery.Location = new System.Drawing.Point(9, 9);
            this.cbUseDomainDiscovery.Name = "cbUseDomainDiscovery";
            this.cbUseDomainDiscovery.Properties.AutoWidth = true;
            this.cbUseDomainDiscovery.Properties.Caption = "Discover by domains";
            this.cbUseDomainDiscovery.Size = new System.Drawing.Size(121, 19);
            this.cbUseDomainDiscovery.TabIndex = 0;
            this.cbUseDomainDiscovery.CheckedChanged += new System.EventHandler(this.checkUseDomainDiscovery_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.helpTopicProvider.SetHelpFile(this.labelControl1, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl1, "");
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new System.Drawing.Point(136, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(444, 13);
            this.labelControl1.TabIndex = 1;
            // 
            // domainPanel
            // 
            this.domainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.helpTopicProvider.SetHelpFile(this.domainPanel, "");
            this.helpTopicProvider.SetHelpTopic(this.domainPanel, "");
            this.domainPanel.Location = new System.Drawing.Point(26, 35);
            this.domainPanel.Name = "domainPanel";
            this.domainPanel.Size = new System.Drawing.Size(274, 277);
            this.domainPanel.TabIndex = 2;
            // 
            // DomainDiscoveryStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.cbUseDomainDiscovery);
            this.Controls.Add(this.groupMethods);
            this.Controls.Add(this.domainPanel);
            this.helpTopicProvider.SetHelpFile(this, "");
            this.helpTopicProvider.SetHelpTopic(this, "");
            this.Name = "DomainDiscoveryStep";
            this.Size = new System.Drawing.Size(590, 320);
            ((System.ComponentModel.ISupportInitialize)(this.groupMethods)).EndInit();
            this.groupMethods.ResumeLayout(false);
            this.groupMethods.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkADSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkNetServerEnum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseDomainDiscovery.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
