namespace Quest.ServerDiscovery.UI
{
	partial class LoginsControl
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

		private void InitializeComponent()
		{
			this.checkUseCurrentCreds = new DevExpress.XtraEditors.CheckEdit();
			this.checkUseCredsList = new DevExpress.XtraEditors.CheckEdit();
			this.panelLoginList = new DevExpress.XtraEditors.PanelControl();
			this.picLogin = new DevExpress.XtraEditors.PictureEdit();
			this.loginsListControl = new LoginsListControl();
			((System.ComponentModel.ISupportInitialize)(this.checkUseCurrentCreds.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkUseCredsList.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelLoginList)).BeginInit();
			this.panelLoginList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLogin.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// checkUseCurrentCreds
			// 
			this.checkUseCurrentCreds.EditValue = true;
			this.helpTopicProvider.SetHelpFile(this.checkUseCurrentCreds, "");
			this.helpTopicProvider.SetHelpTopic(this.checkUseCurrentCreds, "");
			this.checkUseCurrentCreds.Location = new System.Drawing.Point(44, 0);
			this.checkUseCurrentCreds.Name = "checkUseCurrentCreds";
			this.checkUseCurrentCreds.Properties.AutoWidth = true;
			this.checkUseCurrentCreds.Properties.Caption = "Use current Windows credentials";
			this.checkUseCurrentCreds.Size = new System.Drawing.Size(180, 19);
			this.checkUseCurrentCreds.TabIndex = 1;
			// 
			// checkUseCredsList
			// 
			this.checkUseCredsList.EditValue = true;
			this.helpTopicProvider.SetHelpFile(this.checkUseCredsList, "");
			this.helpTopicProvider.SetHelpTopic(this.checkUseCredsList, "");
			this.checkUseCredsList.Location = new System.Drawing.Point(44, 25);
			this.checkUseCredsList.Name = "checkUseCredsList";
			this.checkUseCredsList.Properties.AutoWidth = true;
			this.checkUseCredsList.Properties.Caption = "Use additional credentials given below:";
			this.checkUseCredsList.Size = new System.Drawing.Size(209, 19);
			this.checkUseCredsList.TabIndex = 2;
			// 
			// panelLoginList
			// 
			this.panelLoginList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelLoginList.Controls.Add(this.loginsListControl);
			this.helpTopicProvider.SetHelpFile(this.panelLoginList, "");
			this.helpTopicProvider.SetHelpTopic(this.panelLoginList, "");
			this.panelLoginList.Location = new System.Drawing.Point(46, 47);
			this.panelLoginList.Name = "panelLoginList";
			this.panelLoginList.Size = new System.Drawing.Size(442, 225);
			this.panelLoginList.TabIndex = 4;
			// 
			// picLogin
			// 
			this.helpTopicProvider.SetHelpFile(this.picLogin, "");
			this.helpTopicProvider.SetHelpTopic(this.picLogin, "");
			this.picLogin.Location = new System.Drawing.Point(3, 4);
			this.picLogin.Name = "picLogin";
			this.picLogin.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.picLogin.Properties.Appearance.Options.UseBackColor = true;
			this.picLogin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.picLogin.Size = new System.Drawing.Size(34, 34);
			this.picLogin.TabIndex = 10;
			// 
			// loginsListControl
			// 
			this.loginsListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.loginsListControl.Appearance.BackColor = System.Drawing.Color.White;
			this.loginsListControl.Appearance.Options.UseBackColor = true;
			this.helpTopicProvider.SetHelpFile(this.loginsListControl, "");
			this.helpTopicProvider.SetHelpTopic(this.loginsListControl, "");
			this.loginsListControl.Location = new System.Drawing.Point(2, 1);
			this.loginsListControl.Name = "loginsListControl";
			this.loginsListControl.Size = new System.Drawing.Size(438, 222);
			this.loginsListControl.TabIndex = 4;
			// 
			// LoginsControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.picLogin);
			this.Controls.Add(this.panelLoginList);
			this.Controls.Add(this.checkUseCredsList);
			this.Controls.Add(this.checkUseCurrentCreds);
			this.helpTopicProvider.SetHelpFile(this, "");
			this.helpTopicProvider.SetHelpTopic(this, "");
			this.Name = "LoginsControl";
			this.Size = new System.Drawing.Size(488, 273);
			((System.ComponentModel.ISupportInitialize)(this.checkUseCurrentCreds.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkUseCredsList.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelLoginList)).EndInit();
			this.panelLoginList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picLogin.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.CheckEdit checkUseCurrentCreds;
		private DevExpress.XtraEditors.CheckEdit checkUseCredsList;
		private LoginsListControl loginsListControl;
		private DevExpress.XtraEditors.PanelControl panelLoginList;
		private DevExpress.XtraEditors.PictureEdit picLogin;
	}
}
