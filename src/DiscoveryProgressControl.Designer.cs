namespace Quest.ServerDiscovery.UI
{
   partial class DiscoveryProgressControl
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
         this.progressAutoConnect = new DevExpress.XtraEditors.ProgressBarControl();
         this.lblAutoConnect = new DevExpress.XtraEditors.LabelControl();
         this.progressIPAddress = new DevExpress.XtraEditors.ProgressBarControl();
         this.lblIPAddress = new DevExpress.XtraEditors.LabelControl();
         this.progressDomain = new DevExpress.XtraEditors.ProgressBarControl();
         this.lblDomain = new DevExpress.XtraEditors.LabelControl();
         this.lblDomainProgress = new DevExpress.XtraEditors.LabelControl();
         this.lblIPAddressProgress = new DevExpress.XtraEditors.LabelControl();
         this.lblAutoConnectProgress = new DevExpress.XtraEditors.LabelControl();
         ((System.ComponentModel.ISupportInitialize)(this.progressAutoConnect.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.progressIPAddress.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.progressDomain.Properties)).BeginInit();
         this.SuspendLayout();
         // 
         // progressAutoConnect
         // 
         this.progressAutoConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.progressAutoConnect.Location = new System.Drawing.Point(2, 123);
         this.progressAutoConnect.Name = "progressAutoConnect";
         this.progressAutoConnect.Size = new System.Drawing.Size(388, 18);
         this.progressAutoConnect.TabIndex = 18;
         // 
         // lblAutoConnect
         // 
         this.lblAutoConnect.Location = new System.Drawing.Point(2, 104);
         this.lblAutoConnect.Name = "lblAutoConnect";
         this.lblAutoConnect.Size = new System.Drawing.Size(180, 13);
         this.lblAutoConnect.TabIndex = 17;
         this.lblAutoConnect.Text = "Trying to connect to found instances:";
         // 
         // progressIPAddress
         // 
         this.progressIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.progressIPAddress.Location = new System.Drawing.Point(2, 72);
         this.progressIPAddress.Name = "progressIPAddress";
         this.progressIPAddress.Size = new System.Drawing.Size(388, 18);
         this.progressIPAddress.TabIndex = 16;
         // 
         // lblIPAddress
         // 
         this.lblIPAddress.Location = new System.Drawing.Point(2, 53);
         this.lblIPAddress.Name = "lblIPAddress";
         this.lblIPAddress.Size = new System.Drawing.Size(131, 13);
         this.lblIPAddress.TabIndex = 15;
         this.lblIPAddress.Text = "Discovery by IP addresses:";
         // 
         // progressDomain
         // 
         this.progressDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.progressDomain.Location = new System.Drawing.Point(2, 21);
         this.progressDomain.Name = "progressDomain";
         this.progressDomain.Size = new System.Drawing.Size(388, 18);
         this.progressDomain.TabIndex = 14;
         // 
         // lblDomain
         // 
         this.lblDomain.Location = new System.Drawing.Point(2, 2);
         this.lblDomain.Name = "lblDomain";
         this.lblDomain.Size = new System.Drawing.Size(108, 13);
         this.lblDomain.TabIndex = 13;
         this.lblDomain.Text = "Discovery by domains:";
         // 
         // lblDomainProgress
         // 
         this.lblDomainProgress.Location = new System.Drawing.Point(116, 2);
         this.lblDomainProgress.Name = "lblDomainProgress";
         this.lblDomainProgress.Size = new System.Drawing.Size(66, 13);
         this.lblDomainProgress.TabIndex = 19;
         this.lblDomainProgress.Text = "discovering...";
         // 
         // lblIPAddressProgress
         // 
         this.lblIPAddressProgress.Location = new System.Drawing.Point(139, 53);
         this.lblIPAddressProgress.Name = "lblIPAddressProgress";
         this.lblIPAddressProgress.Size = new System.Drawing.Size(66, 13);
         this.lblIPAddressProgress.TabIndex = 20;
         this.lblIPAddressProgress.Text = "discovering...";
         // 
         // lblAutoConnectProgress
         // 
         this.lblAutoConnectProgress.Location = new System.Drawing.Point(188, 104);
         this.lblAutoConnectProgress.Name = "lblAutoConnectProgress";
         this.lblAutoConnectProgress.Size = new System.Drawing.Size(63, 13);
         this.lblAutoConnectProgress.TabIndex = 21;
         this.lblAutoConnectProgress.Text = "processing...";
         // 
         // DiscoveryProgressControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.lblAutoConnectProgress);
         this.Controls.Add(this.lblIPAddressProgress);
         this.Controls.Add(this.lblDomainProgress);
         this.Controls.Add(this.progressAutoConnect);
         this.Controls.Add(this.lblAutoConnect);
         this.Controls.Add(this.progressIPAddress);
         this.Controls.Add(this.lblIPAddress);
         this.Controls.Add(this.progressDomain);
         this.Controls.Add(this.lblDomain);
         this.Name = "DiscoveryProgressControl";
         this.Size = new System.Drawing.Size(392, 145);
         ((System.ComponentModel.ISupportInitialize)(this.progressAutoConnect.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.progressIPAddress.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.progressDomain.Properties)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

        }
      #endregion

      private DevExpress.XtraEditors.ProgressBarControl progressAutoConnect;
      private DevExpress.XtraEditors.LabelControl lblAutoConnect;
      private DevExpress.XtraEditors.ProgressBarControl progressIPAddress;
      private DevExpress.XtraEditors.LabelControl lblIPAddress;
      private DevExpress.XtraEditors.ProgressBarControl progressDomain;
      private DevExpress.XtraEditors.LabelControl lblDomain;
      private DevExpress.XtraEditors.LabelControl lblDomainProgress;
      private DevExpress.XtraEditors.LabelControl lblIPAddressProgress;
      private DevExpress.XtraEditors.LabelControl lblAutoConnectProgress;
    }
}
