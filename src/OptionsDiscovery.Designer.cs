namespace Quest.ServerDiscovery.UI
{
  partial class OptionsDiscovery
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
      this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
      this.lblDiscoverByDomainTimeout = new DevExpress.XtraEditors.LabelControl();
      this.numDomainTimeout = new Quest.Toad.Controls.ToadSpinEdit();
      this.lblMilliseconds = new DevExpress.XtraEditors.LabelControl();
      this.lblPingTimeout = new DevExpress.XtraEditors.LabelControl();
      this.numPingTimeout = new Quest.Toad.Controls.ToadSpinEdit();
      this.cbEnablePing = new DevExpress.XtraEditors.CheckEdit();
      this.ceAutoTrySQLLogins = new DevExpress.XtraEditors.CheckEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.numDomainTimeout.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numPingTimeout.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbEnablePing.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ceAutoTrySQLLogins.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // lblSeconds
      // 
      this.lblSeconds.Location = new System.Drawing.Point(245, 24);
      this.lblSeconds.Name = "lblSeconds";
      this.lblSeconds.Size = new System.Drawing.Size(39, 13);
      this.lblSeconds.TabIndex = 2;
      this.lblSeconds.Text = "seconds";
      // 
      // lblDiscoverByDomainTimeout
      // 
      this.lblDiscoverByDomainTimeout.Location = new System.Drawing.Point(13, 24);
      this.lblDiscoverByDomainTimeout.Name = "lblDiscoverByDomainTimeout";
      this.lblDiscoverByDomainTimeout.Size = new System.Drawing.Size(159, 13);
      this.lblDiscoverByDomainTimeout.TabIndex = 0;
      this.lblDiscoverByDomainTimeout.Text = "Stop discovery by domains after:";
      // 
      // numDomainTimeout
      // 
      this.numDomainTimeout.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.numDomainTimeout.Location = new System.Drawing.Point(178, 21);
      this.numDomainTimeout.Name = "numDomainTimeout";
      this.numDomainTimeout.Properties.IsFloatValue = false;
      this.numDomainTimeout.Properties.Mask.EditMask = "\\d+";
      this.numDomainTimeout.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.numDomainTimeout.Properties.MaxValue = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
      this.numDomainTimeout.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.numDomainTimeout.Size = new System.Drawing.Size(61, 20);
      this.numDomainTimeout.TabIndex = 1;
      // 
      // lblMilliseconds
      // 
      this.lblMilliseconds.Location = new System.Drawing.Point(170, 91);
      this.lblMilliseconds.Name = "lblMilliseconds";
      this.lblMilliseconds.Size = new System.Drawing.Size(55, 13);
      this.lblMilliseconds.TabIndex = 6;
      this.lblMilliseconds.Text = "milliseconds";
      // 
      // lblPingTimeout
      // 
      this.lblPingTimeout.Location = new System.Drawing.Point(34, 91);
      this.lblPingTimeout.Name = "lblPingTimeout";
      this.lblPingTimeout.Size = new System.Drawing.Size(63, 13);
      this.lblPingTimeout.TabIndex = 4;
      this.lblPingTimeout.Text = "Ping timeout:";
      // 
      // numPingTimeout
      // 
      this.numPingTimeout.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.numPingTimeout.Location = new System.Drawing.Point(103, 88);
      this.numPingTimeout.Name = "numPingTimeout";
      this.numPingTimeout.Properties.IsFloatValue = false;
      this.numPingTimeout.Properties.Mask.EditMask = "\\d+";
      this.numPingTimeout.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.numPingTimeout.Properties.MaxValue = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
      this.numPingTimeout.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.numPingTimeout.Size = new System.Drawing.Size(61, 20);
      this.numPingTimeout.TabIndex = 5;
      // 
      // cbEnablePing
      // 
      this.cbEnablePing.Location = new System.Drawing.Point(11, 62);
      this.cbEnablePing.Name = "cbEnablePing";
      this.cbEnablePing.Properties.AutoWidth = true;
      this.cbEnablePing.Properties.Caption = "Ping remote computers before discovery (applies only for discovery by IP address" +
          "es)";
      this.cbEnablePing.Size = new System.Drawing.Size(430, 19);
      this.cbEnablePing.TabIndex = 3;
      // 
      // ceAutoTrySQLLogins
      // 
      this.ceAutoTrySQLLogins.Location = new System.Drawing.Point(11, 133);
      this.ceAutoTrySQLLogins.Name = "ceAutoTrySQLLogins";
      this.ceAutoTrySQLLogins.Properties.AutoWidth = true;
      this.ceAutoTrySQLLogins.Properties.Caption = "Automatically try to connect to each server using logins specified in the SQL Ser" +
          "ver Logins option.";
      this.ceAutoTrySQLLogins.Size = new System.Drawing.Size(491, 19);
      this.ceAutoTrySQLLogins.TabIndex = 7;
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(34, 158);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(293, 13);
      this.labelControl1.TabIndex = 8;
      this.labelControl1.Text = "Note: for each server the first valid credentials will be saved.";
      // 
      // OptionsDiscovery
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.ceAutoTrySQLLogins);
      this.Controls.Add(this.lblSeconds);
      this.Controls.Add(this.lblDiscoverByDomainTimeout);
      this.Controls.Add(this.numDomainTimeout);
      this.Controls.Add(this.lblMilliseconds);
      this.Controls.Add(this.lblPingTimeout);
      this.Controls.Add(this.numPingTimeout);
      this.Controls.Add(this.cbEnablePing);
      this.Name = "OptionsDiscovery";
      this.Size = new System.Drawing.Size(549, 322);
      ((System.ComponentModel.ISupportInitialize)(this.numDomainTimeout.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numPingTimeout.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbEnablePing.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ceAutoTrySQLLogins.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl lblSeconds;
    private DevExpress.XtraEditors.LabelControl lblDiscoverByDomainTimeout;
    private Toad.Controls.ToadSpinEdit numDomainTimeout;
    private DevExpress.XtraEditors.LabelControl lblMilliseconds;
    private DevExpress.XtraEditors.LabelControl lblPingTimeout;
    private Toad.Controls.ToadSpinEdit numPingTimeout;
    private DevExpress.XtraEditors.CheckEdit cbEnablePing;
    private DevExpress.XtraEditors.CheckEdit ceAutoTrySQLLogins;
    private DevExpress.XtraEditors.LabelControl labelControl1;
  }
}
