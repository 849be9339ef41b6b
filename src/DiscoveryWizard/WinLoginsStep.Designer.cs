namespace Quest.ServerDiscovery.UI.DiscoveryWizard
{
    partial class WinLoginsStep
    {
        private System.ComponentModel.IContainer components;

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
            this.loginsControl = new Quest.ServerDiscovery.UI.LoginsControl();
            this.SuspendLayout();
            // 
            // loginsControl
            // 
            this.loginsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpTopicProvider.SetHelpFile(this.loginsControl, "");
            this.helpTopicProvider.SetHelpTopic(this.loginsControl, "");
            this.loginsControl.Location = new System.Drawing.Point(9, 9);
            this.loginsControl.LoginType = Quest.ServerDiscovery.Engine.Configuration.Logins.LoginType.WindowsLogin;
            this.loginsControl.Name = "loginsControl";
            this.loginsControl.Size = new System.Drawing.Size(572, 302);
            this.loginsControl.TabIndex = 3;
            // 
            // WinLoginsStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.loginsControl);
            this.helpTopicProvider.SetHelpFile(this, "");
            this.helpTopicProvider.SetHelpTopic(this, "");
            this.Name = "WinLoginsStep";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.Size = new System.Drawing.Size(590, 320);
            this.ResumeLayout(false);

        }

        #endregion

        private LoginsControl loginsControl;

    }
}
