namespace Quest.ServerDiscovery.UI
{
    partial class IPAddress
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
            this.m_txt1 = new DevExpress.XtraEditors.TextEdit();
            this.m_contextMenu = new System.Windows.Forms.ContextMenu();
            this.m_txt2 = new DevExpress.XtraEditors.TextEdit();
            this.m_txt3 = new DevExpress.XtraEditors.TextEdit();
            this.m_txt4 = new DevExpress.XtraEditors.TextEdit();
            this.m_txtBase = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txt1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txt2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txt3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txt4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtBase.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_txt1
            // 
            this.m_txt1.EditValue = "";
            this.m_txt1.Location = new System.Drawing.Point(2, 2);
            this.m_txt1.Margin = new System.Windows.Forms.Padding(0);
            this.m_txt1.Name = "m_txt1";
            this.m_txt1.Properties.Appearance.Options.UseTextOptions = true;
            this.m_txt1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_txt1.Properties.AutoHeight = false;
            this.m_txt1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_txt1.Properties.MaxLength = 3;
            this.m_txt1.Size = new System.Drawing.Size(35, 16);
            this.m_txt1.TabIndex = 0;
            this.m_txt1.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            this.m_txt1.Enter += new System.EventHandler(this.txt_Enter);
            this.m_txt1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.m_txt1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.m_txt1.TextChanged += new System.EventHandler(this.txt_Changed);
            // 
            // m_txt2
            // 
            this.m_txt2.EditValue = "";
            this.m_txt2.Location = new System.Drawing.Point(41, 2);
            this.m_txt2.Margin = new System.Windows.Forms.Padding(0);
            this.m_txt2.Name = "m_txt2";
            this.m_txt2.Properties.Appearance.Options.UseTextOptions = true;
            this.m_txt2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_txt2.Properties.AutoHeight = false;
            this.m_txt2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_txt2.Properties.MaxLength = 3;
            this.m_txt2.Size = new System.Drawing.Size(35, 16);
            this.m_txt2.TabIndex = 1;
            this.m_txt2.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            this.m_txt2.Enter += new System.EventHandler(this.txt_Enter);
            this.m_txt2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.m_txt2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.m_txt2.TextChanged += new System.EventHandler(this.txt_Changed);
            // 
            // m_txt3
            // 
            this.m_txt3.EditValue = "";
            this.m_txt3.Location = new System.Drawing.Point(80, 2);
            this.m_txt3.Margin = new System.Windows.Forms.Padding(0);
            this.m_txt3.Name = "m_txt3";
            this.m_txt3.Properties.Appearance.Options.UseTextOptions = true;
            this.m_txt3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_txt3.Properties.AutoHeight = false;
            this.m_txt3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_txt3.Properties.MaxLength = 3;
            this.m_txt3.Size = new System.Drawing.Size(35, 16);
            this.m_txt3.TabIndex = 2;
            this.m_txt3.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            this.m_txt3.Enter += new System.EventHandler(this.txt_Enter);
            this.m_txt3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.m_txt3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.m_txt3.TextChanged += new System.EventHandler(this.txt_Changed);
            // 
            // m_txt4
            // 
            this.m_txt4.EditValue = "";
            this.m_txt4.Location = new System.Drawing.Point(118, 2);
            this.m_txt4.Margin = new System.Windows.Forms.Padding(0);
            this.m_txt4.Name = "m_txt4";
            this.m_txt4.Properties.Appearance.Options.UseTextOptions = true;
            this.m_txt4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_txt4.Properties.AutoHeight = false;
            this.m_txt4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_txt4.Properties.MaxLength = 3;
            this.m_txt4.Size = new System.Drawing.Size(35, 16);
            this.m_txt4.TabIndex = 3;
            this.m_txt4.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            this.m_txt4.Enter += new System.EventHandler(this.txt_Enter);
            this.m_txt4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.m_txt4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.m_txt4.TextChanged += new System.EventHandler(this.txt_Changed);
            // 
            // m_txtBase
            // 
            this.m_txtBase.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_txtBase.EditValue = "           .            .            .";
            this.m_txtBase.Location = new System.Drawing.Point(0, 0);
            this.m_txtBase.Margin = new System.Windows.Forms.Padding(0);
            this.m_txtBase.Name = "m_txtBase";
            this.m_txtBase.Size = new System.Drawing.Size(155, 20);
            this.m_txtBase.TabIndex = 7;
            this.m_txtBase.TabStop = false;
            this.m_txtBase.Enter += new System.EventHandler(this.txtBase_Enter);
            // 
            // IPAddress
            // 
            this.AutoSize = true;
            this.Controls.Add(this.m_txt4);
            this.Controls.Add(this.m_txt3);
            this.Controls.Add(this.m_txt2);
            this.Controls.Add(this.m_txt1);
            this.Controls.Add(this.m_txtBase);
            this.Name = "IPAddress";
            this.Size = new System.Drawing.Size(155, 20);
            ((System.ComponentModel.ISupportInitialize)(this.m_txt1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txt2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txt3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txt4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtBase.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit m_txt1;
        private DevExpress.XtraEditors.TextEdit m_txt2;
        private DevExpress.XtraEditors.TextEdit m_txt3;
        private DevExpress.XtraEditors.TextEdit m_txt4;
        private DevExpress.XtraEditors.TextEdit m_txtBase;

    }
}
