/*
 * Modal dialog that asks for one domain name and hands it back parsed. The OK button starts
 * disabled, and the TextChanged handler enables it only while the text box is not empty. Clicking
 * OK sets DialogResult to OK, and Cancel is wired through CancelButton. After ShowDialog, the
 * caller reads the value with GetDomain.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quest.Toad.Gui;
using DevExpress.XtraEditors;
using Quest.ServerDiscovery.Engine.Configuration;

namespace Quest.ServerDiscovery.UI
{
    public class DomainAddForm : BaseDialogForm
    {
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit m_domainName;
        private DevExpress.XtraEditors.SimpleButton m_btnOk;
        private DevExpress.XtraEditors.SimpleButton m_btnCancel;
        private DevExpress.XtraEditors.LabelControl m_lblLine;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.m_domainName = new DevExpress.XtraEditors.TextEdit();
            this.m_btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.m_lblLine = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_domainName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Specify new domain name:";
            // 
            // m_domainName
            // 
            this.m_domainName.Location = new System.Drawing.Point(145, 9);
            this.m_domainName.Name = "m_domainName";
            this.m_domainName.Size = new System.Drawing.Size(166, 20);
            this.m_domainName.TabIndex = 2;
            this.m_domainName.TextChanged += new System.EventHandler(this.m_domainName_TextChanged);
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btnOk.Location = new System.Drawing.Point(150, 56);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(78, 22);
            this.m_btnOk.TabIndex = 76;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btnCancel.Location = new System.Drawing.Point(233, 56);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(78, 22);
            this.m_btnCancel.TabIndex = 75;
            this.m_btnCancel.Text = "Cancel";
            // 
            // m_lblLine
            // 
            this.m_lblLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblLine.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_lblLine.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lblLine.LineVisible = true;
            this.m_lblLine.Location = new System.Drawing.Point(8, 43);
            this.m_lblLine.Name = "m_lblLine";
            this.m_lblLine.Size = new System.Drawing.Size(303, 5);
            this.m_lblLine.TabIndex = 74;
            // 
            // DomainAddForm
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(323, 90);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_lblLine);
            this.Controls.Add(this.m_domainName);
            this.Controls.Add(this.label1);
            this.Name = "DomainAddForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Domain Name";
            ((System.ComponentModel.ISupportInitialize)(this.m_domainName.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// OK is disabled here, after InitializeComponent, because the designer code leaves it
        /// enabled and an empty box fires no TextChanged event.
        /// </summary>
        public DomainAddForm()
        {
            InitializeComponent();

            // Disable the OK button
            this.m_btnOk.Enabled = false;
        }

        #region Methods
        internal DomainSupportName GetDomain()
        {
            // Surrounding whitespace is trimmed before parsing, but the enable check in the
            // TextChanged handler does not trim. A box holding only spaces therefore enables OK
            // and arrives here as an empty string.
            return DomainSupportName.ParseString(this.m_domainName.Text.Trim());
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Enables the OK button when the domain name field is not empty.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void m_domainName_TextChanged(object sender, System.EventArgs e)
        {
            this.m_btnOk.Enabled =  this.m_domainName.Text != string.Empty;
        }

        private void m_btnOk_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        #endregion
    }
}
