/*
 * Wizard step that runs the discovery and holds the user on this page until the run ends. When it
 * is reached from the previous step, it disables Next and Back, subscribes to the progress
 * control's Finished event and starts the run on Discovery. When the run finishes, the step either
 * closes the wizard if the run was canceled or advances to the next step. Cancel asks the progress
 * control to stop and returns false to the wizard.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.ServerDiscovery.Engine;
using Quest.ServerDiscovery.Engine.Configuration;

namespace Quest.ServerDiscovery.UI.DiscoveryWizard
{
    public class ProgressStep : BaseStep
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DiscoveryProgressControl discoveryProgressControl;

        #region Constructor
        // default constructor
        //
        public ProgressStep()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Methods

        protected override void ShownFromNext()
        {
            //Disable the Next button while executing the discovery.
            Wizard.NextEnabled = false;
            Wizard.BackEnabled = false;
            // The handler is attached before Run starts, so a finish reported during the run still
            // reaches onDiscoveryFinished.
            discoveryProgressControl.Finished += this.onDiscoveryFinished;
            discoveryProgressControl.Run(Discovery);
        }

        /// <summary>
        /// The progress control calls this when the run ends. A canceled run closes the wizard
        /// through CloseWizard(true), and a completed run moves the wizard on with Next.
        /// </summary>
        void onDiscoveryFinished(bool canceled)
        {
            if (canceled)
            {
                CloseWizard(true);
                return;
            }
            Wizard.Next();
        }

        /// <summary>
        /// When we click on cancel, we need to interrupt the polling thread.
        /// </summary>
        public override bool ClosingFromCancel()
        {
            discoveryProgressControl.Cancel();

            // backup, in case the discovery thread doesn't want to stop itself 
            // we disable the CancelControl so no more than 1 cancel operation can be
            // executed at once
            Wizard.CancelEnabled = false;

            // After cancellation is requested, false is returned. The wizard is then closed from
            // onDiscoveryFinished if the control reports the run as canceled.
            return false;
        }
        #endregion Methods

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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.discoveryProgressControl = new DiscoveryProgressControl();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            this.helpTopicProvider.SetHelpFile(this.labelControl3, "");
            this.helpTopicProvider.SetHelpTopic(this.labelControl3, "");
            this.labelControl3.Location = new System.Drawing.Point(12, 19);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(232, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "SQL Server discovery in progress. Please wait...";
            // 
            // discoveryProgressControl
            // 
            this.helpTopicProvider.SetHelpFile(this.discoveryProgressControl, "");
            this.helpTopicProvider.SetHelpTopic(this.discoveryProgressControl, "");
            this.discoveryProgressControl.Location = new System.Drawing.Point(23, 51);
            this.discoveryProgressControl.Name = "discoveryProgressControl";
            this.discoveryProgressControl.Size = new System.Drawing.Size(554, 233);
            this.discoveryProgressControl.TabIndex = 7;
            // 
            // ProgressStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.discoveryProgressControl);
            this.Controls.Add(this.labelControl3);
            this.helpTopicProvider.SetHelpFile(this, "");
            this.helpTopicProvider.SetHelpTopic(this, "");
            this.Name = "ProgressStep";
            this.Size = new System.Drawing.Size(590, 320);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
