namespace Quest.ServerDiscovery.UI
{
    partial class RediscoverControl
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
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.discoveryProgressControl = new Quest.ServerDiscovery.UI.DiscoveryProgressControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpTopicProvider.SetHelpFile(this.btnCancel, "");
            this.helpTopicProvider.SetHelpTopic(this.btnCancel, "");
            this.btnCancel.Location = new System.Drawing.Point(380, 166);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::Quest.ServerDiscovery.UI.Properties.Resources.search;
            this.helpTopicProvider.SetHelpFile(this.pictureEdit1, "");
            this.helpTopicProvider.SetHelpTopic(this.pictureEdit1, "");
            this.pictureEdit1.Location = new System.Drawing.Point(8, 12);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Size = new System.Drawing.Size(34, 34);
            this.pictureEdit1.TabIndex = 13;
            // 
            // discoveryProgressControl
            // 
            this.discoveryProgressControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpTopicProvider.SetHelpFile(this.discoveryProgressControl, "");
            this.helpTopicProvider.SetHelpTopic(this.discoveryProgressControl, "");
            this.discoveryProgressControl.Location = new System.Drawing.Point(55, 11);
            this.discoveryProgressControl.Name = "discoveryProgressControl";
            this.discoveryProgressControl.Size = new System.Drawing.Size(402, 145);
            this.discoveryProgressControl.TabIndex = 14;
            // 
            // RediscoverControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.discoveryProgressControl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pictureEdit1);
            this.helpTopicProvider.SetHelpFile(this, "");
            this.helpTopicProvider.SetHelpTopic(this, "");
            this.Name = "RediscoverControl";
            this.Size = new System.Drawing.Size(467, 200);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DiscoveryProgressControl discoveryProgressControl;

    }
}
