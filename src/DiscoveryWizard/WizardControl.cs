using System;

namespace Quest.ServerDiscovery.UI.DiscoveryWizard
{
    public class WizardControl : Quest.Toad.Controls.BaseUserControl
    {
        /// <summary> 
        /// The primary control for the discovery wizard, which contains
        /// all of the steps in discovery wizard and manages the overall
        /// discovery process.
        /// 
        /// This class allows for assigning an action for when the wizard
        /// is closed, instantiating the discovery, and running the wizard.
        /// 
        /// </summary>
        #region Variables

        Quest.Toad.Controls.Slider m_slider;
        Quest.ServerDiscovery.Engine.Discovery m_discovery;
        
        #endregion

        #region Public methods

        /// <summary> 
        /// Initializes and associates this new instance of
        /// the <see cref="WizardControl"/> class with the help 
        /// file and topic used for the wizard sub-pages.
        /// Each of the other wizard steps are initialized with
        /// the CloseWizard delegate to be invoked when the wizard
        /// has finished.
        /// </summary>
        public WizardControl()
        {
            InitializeComponent();

            // Set the help topic for this control.
            this.helpTopicProvider.SetHelpFile(this, "SQLServerDiscovery.chm");
            this.helpTopicProvider.SetHelpTopic(this, "1");

            // define an action to initialize each of the wizard's steps,
            // which assigns the current wizard to the step, sets up the
            // delegate to call the wizard for when the step completes,
            // and sets up the restore to default for the step.
            // This step is needed since this process is repeated for each
            // step of the wizard.
            Action<BaseStep, Quest.Toad.Controls.Wizard.WizardPage> initWizardPage = (BaseStep step, Quest.Toad.Controls.Wizard.WizardPage page) =>
            {
                // assign the current wizard to the step
                step.Wizard = this.wizard;
                step.Page = page;

                // define the method for when the step calls the wizard when the discovery has completed
                step.WizardClosed += closeWizard;

                // give the restore to default link the action of calling the step to restore the defaults
                linkRestoreToDefaults.OpenLink += (object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)=>
                {
                    step.RestoreToDefault();
                };
            };

            // initialize each step of the wizard with the wizard's
            // action to define the steps methods and settings for the wizard
            initSteps(initWizardPage);

            // if the welcome page is disabled in options, disable it
            this.wizard.StartPageIndex = Quest.ServerDiscovery.Engine.Configuration.DiscoveryOptions.Instance.ShowWelcomeWizardPage ? 0 : 1;
        }

        /// <summary>
        /// Gets or sets the Discovery object associated with the wizard's steps.
        /// </summary>
        public Quest.ServerDiscovery.Engine.Discovery Discovery
        {
            get
            {
                return m_discovery;
            }
            set
            {
                m_discovery = value;

                // define an action to initialize each of the wizard's steps,
                // which assigns the discovery object to the step.
                // This step is needed since this process is repeated for each
                // step of the wizard.
                Action<BaseStep, Quest.Toad.Controls.Wizard.WizardPage> initWizardPage = (BaseStep step, Quest.Toad.Controls.Wizard.WizardPage page) =>
                {
                    step.Discovery = m_discovery;
                };

                // initialize each step of the wizard with the wizard's
                // action to define the steps methods and settings for the wizard
                initSteps(initWizardPage);
            }
        }

        /// <summary> 
        /// Runs the Discovery for the window passed into this method.
        /// </summary>
        /// <param name="parent">the parent control to discover instances for</param>
        /// <param name="disco">the discovery object to use when discovery instances</param>
        /// <param name="caption">the caption of the wizard</param>
        public void Run(System.Windows.Forms.Control parent, Quest.ServerDiscovery.Engine.Discovery disco, string caption)
        {
            // define the discovery object for the wizard and its steps
            this.Discovery = disco;

            m_slider = new Quest.Toad.Controls.Slider(parent, this);
 
            // Let user know we're discovering instances.
            m_slider.Text = caption;
            m_slider.Opened += (object sender, EventArgs e) =>
            {
                // this initialization is done when the slider is opened, not when
                // the process opens, so that when it gets the filter default
                // value it can be the filter text before users clear 
                // the filter textbox themselves
                this.domainDiscoveryStep.Init();
            };
            m_slider.Open();

            m_slider.Closing += new EventHandler<Quest.Toad.Controls.Slider.CloseEventArgs>(wizard_CloseFromCancel);
        }

        /// <summary>
        /// Allows for initialization of each step of the wizard with information
        /// given from the delegate passed into this method.
        /// </summary>
        /// <param name="initAction">the Action used to initialize the wizard for each page</param>
        void initSteps(Action<BaseStep, Quest.Toad.Controls.Wizard.WizardPage> initAction) 
        {
            // for each step of the wizard
            foreach (Quest.Toad.Controls.Wizard.WizardPage page in wizard.Pages)
            {
                foreach (System.Windows.Forms.Control control in page.Controls)
                {
                    // if the wizard step is a BaseStep, which any step that wants to use this method for
                    // initialization must extend
                    if (control is BaseStep)
                    {
                        // invoke the init action to define all of the methods
                        // and settings for the wizard and the wizard's steps
                        initAction((BaseStep)control, page);
                    }
                }
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Shows the restore to defaults link on the page, so that the user can
        /// restore the given page to the discovery default settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showRestoreToDefaults(object sender, EventArgs e)
        {
            this.linkRestoreToDefaults.Visible = true;
        }

        /// <summary>
        /// Hides the restore to defaults link on the page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hideRestoreToDefaults(object sender, Quest.Toad.Controls.Wizard.PageEventArgs e)
        {
            this.linkRestoreToDefaults.Visible = false;
        }

        private void wizard_CloseFromFinish(object sender, EventArgs e)
        {
            closeWizard(false);
        }

        private void wpFinish_ShowFromNext(object sender, EventArgs e)
        {
            wizard.NextEnabled = true;
            wizard.BackEnabled = false;
            wizard.FocusNextButton();
        }

        /// <summary>
        /// Invoked when the discovery wizard is closed.
        /// Passes the boolean value for whether or not the closure
        /// is due to from cancel or not.
        /// </summary>
        public event Action<bool> WizardClosed;

        public void wizard_CloseFromCancel(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // make sure that the user wants to close the wizard while discovering (ie clicked cancel or closed the window)
            foreach (Quest.Toad.Controls.Wizard.WizardPage page in wizard.Pages)
            {
                foreach (System.Windows.Forms.Control control in page.Controls)
                {
                    if ((control is BaseStep) && page == wizard.Page)
                    {
                        // invoke the step's function to check if the porcess can be interrupted
                        if (!((BaseStep)control).ClosingFromCancel())
                        {
                            // cancel the closing window attempt
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }

            // close the wizard at this point if - cancel confirmed by user or
            // the process is not currently discovering (ie. onscreen)
            closeWizard(true);
        }

        /// <summary>
        /// Closes the wizard and invokes the delegate associated with the wizard closed event.
        /// </summary>
        /// <param name="canceled">true if the user canceled the discovery wizard, false 
        /// if the wizard finished properly.</param>
        private void closeWizard(bool canceled)
        {
            // remove the event handler for closing the window
            m_slider.Closing -= new EventHandler<Quest.Toad.Controls.Slider.CloseEventArgs>(wizard_CloseFromCancel);
            
            // close the wizard window properly
            m_slider.Close();

            // if the delegate is defined at this point, invoke the delegate with the
            // canceled parameter
            if (null != WizardClosed)
            {
                WizardClosed(canceled);
            }
        }

        private void wpWelcome_PageHideCheckedChanged(object sender, Quest.Toad.Controls.Wizard.PageEventArgs e)
        {
            Quest.ServerDiscovery.Engine.Configuration.DiscoveryOptions.Instance.ShowWelcomeWizardPage = !wpWelcome.PageHideChecked;
            Quest.ServerDiscovery.Engine.Configuration.DiscoveryOptions.SaveDiscoveryOptions();
        }

        private void wpFinish_Load(object sender, EventArgs e)
        {
            // if the finish page is disabled in options, skip the page
            if (!Quest.ServerDiscovery.Engine.Configuration.DiscoveryOptions.Instance.ShowFinishWizardPage)
            { 
                wizard.Next();
            }
        }

        private void wpWelcome_Load(object sender, EventArgs e)
        {
            if (!Quest.ServerDiscovery.Engine.Configuration.DiscoveryOptions.Instance.ShowWelcomeWizardPage)
            {
                wizard.Next();
            }
        }

        private void wpFinish_PageHideCheckedChanged(object sender, Quest.Toad.Controls.Wizard.PageEventArgs e)
        {
            Quest.ServerDiscovery.Engine.Configuration.DiscoveryOptions.Instance.ShowFinishWizardPage = !wpFinish.PageHideChecked;
            Quest.ServerDiscovery.Engine.Configuration.DiscoveryOptions.SaveDiscoveryOptions();
        }


        #endregion

        #region Component Designer generated code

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
            this.wizard = new Quest.Toad.Controls.Wizard.Wizard();
            this.wpOptions = new Quest.Toad.Controls.Wizard.WizardPage();
            this.optionsStep = new Quest.ServerDiscovery.UI.DiscoveryWizard.OptionsStep();
            this.wpWinLogins = new Quest.Toad.Controls.Wizard.WizardPage();
            this.winLogonsStep = new Quest.ServerDiscovery.UI.DiscoveryWizard.WinLoginsStep();
            this.wpSqlLogins = new Quest.Toad.Controls.Wizard.WizardPage();
            this.sqlLogonsStep = new Quest.ServerDiscovery.UI.DiscoveryWizard.SqlLoginsStep();
            this.wpDiscoveryProgress = new Quest.Toad.Controls.Wizard.WizardPage();
            this.progressStep = new Quest.ServerDiscovery.UI.DiscoveryWizard.ProgressStep();
            this.wpFinish = new Quest.Toad.Controls.Wizard.WizardPage();
            this.wpTCPIPDiscovery = new Quest.Toad.Controls.Wizard.WizardPage();
            this.tcpipDiscoveryStep = new Quest.ServerDiscovery.UI.DiscoveryWizard.IPDiscoveryStep();
            this.wpDomainDiscovery = new Quest.Toad.Controls.Wizard.WizardPage();
            this.domainDiscoveryStep = new Quest.ServerDiscovery.UI.DiscoveryWizard.DomainDiscoveryStep();
            this.wpWelcome = new Quest.Toad.Controls.Wizard.WizardPage();
            this.linkRestoreToDefaults = new DevExpress.XtraEditors.HyperLinkEdit();
            this.wizard.SuspendLayout();
            this.wpOptions.SuspendLayout();
            this.wpWinLogins.SuspendLayout();
            this.wpSqlLogins.SuspendLayout();
            this.wpDiscoveryProgress.SuspendLayout();
            this.wpTCPIPDiscovery.SuspendLayout();
            this.wpDomainDiscovery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkRestoreToDefaults.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizard
            // 
            this.wizard.Controls.Add(this.wpOptions);
            this.wizard.Controls.Add(this.wpWinLogins);
            this.wizard.Controls.Add(this.wpSqlLogins);
            this.wizard.Controls.Add(this.wpDiscoveryProgress);
            this.wizard.Controls.Add(this.wpFinish);
            this.wizard.Controls.Add(this.wpTCPIPDiscovery);
            this.wizard.Controls.Add(this.wpDomainDiscovery);
            this.wizard.Controls.Add(this.wpWelcome);
            helpTopicProvider.SetHelpFile(this.wizard, "");
            helpTopicProvider.SetHelpTopic(this.wizard, "");
            this.wizard.LaunchedOnSeparateForm = false;
            this.wizard.Location = new System.Drawing.Point(0, 0);
            this.wizard.Name = "wizard";
            this.wizard.Pages.AddRange(new Quest.Toad.Controls.Wizard.WizardPage[] {
            this.wpWelcome,
            this.wpDomainDiscovery,
            this.wpTCPIPDiscovery,
            this.wpOptions,
            this.wpWinLogins,
            this.wpSqlLogins,
            this.wpDiscoveryProgress,
            this.wpFinish});
            this.wizard.Size = new System.Drawing.Size(590, 420);
            this.wizard.TabIndex = 0;
            this.wizard.CloseFromCancel += new System.ComponentModel.CancelEventHandler(this.wizard_CloseFromCancel);
            this.wizard.CloseFromFinish += new System.EventHandler(this.wizard_CloseFromFinish);
            // 
            // wpOptions
            // 
            this.wpOptions.Controls.Add(this.optionsStep);
            this.wpOptions.Description = "Specify discovery options.";
            this.wpOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            helpTopicProvider.SetHelpFile(this.wpOptions, "");
            helpTopicProvider.SetHelpTopic(this.wpOptions, "");
            this.wpOptions.Location = new System.Drawing.Point(0, 0);
            this.wpOptions.Name = "wpOptions";
            this.wpOptions.PageTitle = "Discovery Options";
            this.wpOptions.Size = new System.Drawing.Size(590, 380);
            this.wpOptions.TabIndex = 11;
            this.wpOptions.Visible = false;
            this.wpOptions.CloseFromBack += new Quest.Toad.Controls.Wizard.PageEventHandler(this.hideRestoreToDefaults);
            this.wpOptions.ShowFromNext += new System.EventHandler(this.showRestoreToDefaults);
            // 
            // optionsStep
            // 
            helpTopicProvider.SetHelpFile(this.optionsStep, "");
            helpTopicProvider.SetHelpTopic(this.optionsStep, "");
            this.optionsStep.Location = new System.Drawing.Point(0, 60);
            this.optionsStep.Name = "optionsStep";
            this.optionsStep.Size = new System.Drawing.Size(590, 320);
            this.optionsStep.TabIndex = 6;
            // 
            // wpWinLogins
            // 
            this.wpWinLogins.Controls.Add(this.winLogonsStep);
            this.wpWinLogins.Description = "Specify logins for Active Directory and WMI Connection discovery methods.";
            this.wpWinLogins.Dock = System.Windows.Forms.DockStyle.Fill;
            helpTopicProvider.SetHelpFile(this.wpWinLogins, "");
            helpTopicProvider.SetHelpTopic(this.wpWinLogins, "");
            this.wpWinLogins.Location = new System.Drawing.Point(0, 0);
            this.wpWinLogins.Name = "wpWinLogins";
            this.wpWinLogins.PageTitle = "Windows Logins";
            this.wpWinLogins.Size = new System.Drawing.Size(590, 380);
            this.wpWinLogins.TabIndex = 9;
            this.wpWinLogins.Visible = false;
            this.wpWinLogins.CloseFromBack += new Quest.Toad.Controls.Wizard.PageEventHandler(this.showRestoreToDefaults);
            // 
            // winLogonsStep
            // 
            helpTopicProvider.SetHelpFile(this.winLogonsStep, "");
            helpTopicProvider.SetHelpTopic(this.winLogonsStep, "");
            this.winLogonsStep.Location = new System.Drawing.Point(0, 60);
            this.winLogonsStep.Name = "winLogonsStep";
            this.winLogonsStep.Padding = new System.Windows.Forms.Padding(9);
            this.winLogonsStep.Size = new System.Drawing.Size(590, 320);
            this.winLogonsStep.TabIndex = 5;
            // 
            // wpSqlLogins
            // 
            this.wpSqlLogins.Controls.Add(this.sqlLogonsStep);
            this.wpSqlLogins.Description = "Specify SQL Server logins for Login Attempt discovery method and Try to Connect " +
                "option.";
            this.wpSqlLogins.Dock = System.Windows.Forms.DockStyle.Fill;
            helpTopicProvider.SetHelpFile(this.wpSqlLogins, "");
            helpTopicProvider.SetHelpTopic(this.wpSqlLogins, "");
            this.wpSqlLogins.Location = new System.Drawing.Point(0, 0);
            this.wpSqlLogins.Name = "wpSqlLogins";
            this.wpSqlLogins.NextButtonText = "&Discover";
            this.wpSqlLogins.PageTitle = "SQL Server Logins";
            this.wpSqlLogins.Size = new System.Drawing.Size(590, 380);
            this.wpSqlLogins.TabIndex = 10;
            this.wpSqlLogins.UseNextButtonText = true;
            this.wpSqlLogins.Visible = false;
            this.wpSqlLogins.ShowFromBack += new System.EventHandler(this.showRestoreToDefaults);
            this.wpSqlLogins.CloseFromNext += new Quest.Toad.Controls.Wizard.PageEventHandler(this.hideRestoreToDefaults);
            // 
            // sqlLogonsStep
            // 
            helpTopicProvider.SetHelpFile(this.sqlLogonsStep, "");
            helpTopicProvider.SetHelpTopic(this.sqlLogonsStep, "");
            this.sqlLogonsStep.Location = new System.Drawing.Point(0, 60);
            this.sqlLogonsStep.Name = "sqlLogonsStep";
            this.sqlLogonsStep.Padding = new System.Windows.Forms.Padding(9);
            this.sqlLogonsStep.Size = new System.Drawing.Size(590, 320);
            this.sqlLogonsStep.TabIndex = 5;
            // 
            // wpDiscoveryProgress
            // 
            this.wpDiscoveryProgress.Controls.Add(this.progressStep);
            this.wpDiscoveryProgress.Description = "Discovering SQL Server instances.";
            this.wpDiscoveryProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            helpTopicProvider.SetHelpFile(this.wpDiscoveryProgress, "");
            helpTopicProvider.SetHelpTopic(this.wpDiscoveryProgress, "");
            this.wpDiscoveryProgress.Location = new System.Drawing.Point(0, 0);
            this.wpDiscoveryProgress.Name = "wpDiscoveryProgress";
            this.wpDiscoveryProgress.PageTitle = "Discovery Progress";
            this.wpDiscoveryProgress.Size = new System.Drawing.Size(590, 380);
            this.wpDiscoveryProgress.TabIndex = 7;
            this.wpDiscoveryProgress.Visible = false;
            // 
            // progressStep
            // 
            helpTopicProvider.SetHelpFile(this.progressStep, "");
            helpTopicProvider.SetHelpTopic(this.progressStep, "");
            this.progressStep.Location = new System.Drawing.Point(0, 60);
            this.progressStep.Name = "progressStep";
            this.progressStep.Size = new System.Drawing.Size(590, 320);
            this.progressStep.TabIndex = 5;
            // 
            // wpFinish
            // 
            this.wpFinish.Description = "Discovery Wizard completed successfully.";
            this.wpFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            helpTopicProvider.SetHelpFile(this.wpFinish, "");
            helpTopicProvider.SetHelpTopic(this.wpFinish, "");
            this.wpFinish.Location = new System.Drawing.Point(0, 0);
            this.wpFinish.Name = "wpFinish";
            this.wpFinish.PageHideCheckBoxVisible = true;
            this.wpFinish.PageStyle = Quest.Toad.Controls.Wizard.WizardPageStyle.Finish;
            this.wpFinish.PageTitle = "Discovery Wizard Complete";
            this.wpFinish.Size = new System.Drawing.Size(590, 380);
            this.wpFinish.TabIndex = 8;
            this.wpFinish.Visible = false;
            this.wpFinish.Load += new System.EventHandler(this.wpFinish_Load);
            this.wpFinish.PageHideCheckedChanged += new Quest.Toad.Controls.Wizard.PageEventHandler(this.wpFinish_PageHideCheckedChanged);
            this.wpFinish.ShowFromNext += new System.EventHandler(this.wpFinish_ShowFromNext);
            // 
            // wpTCPIPDiscovery
            // 
            this.wpTCPIPDiscovery.Controls.Add(this.tcpipDiscoveryStep);
            this.wpTCPIPDiscovery.Description = "Specify IP addresses or address ranges to search and which discovery methods to " +
                "use.";
            this.wpTCPIPDiscovery.Dock = System.Windows.Forms.DockStyle.Fill;
            helpTopicProvider.SetHelpFile(this.wpTCPIPDiscovery, "");
            helpTopicProvider.SetHelpTopic(this.wpTCPIPDiscovery, "");
            this.wpTCPIPDiscovery.Location = new System.Drawing.Point(0, 0);
            this.wpTCPIPDiscovery.Name = "wpTCPIPDiscovery";
            this.wpTCPIPDiscovery.PageTitle = "IP Address Search";
            this.wpTCPIPDiscovery.Size = new System.Drawing.Size(590, 380);
            this.wpTCPIPDiscovery.TabIndex = 6;
            this.wpTCPIPDiscovery.Visible = false;
            // 
            // tcpipDiscoveryStep
            // 
            helpTopicProvider.SetHelpFile(this.tcpipDiscoveryStep, "");
            helpTopicProvider.SetHelpTopic(this.tcpipDiscoveryStep, "");
            this.tcpipDiscoveryStep.Location = new System.Drawing.Point(0, 60);
            this.tcpipDiscoveryStep.Name = "tcpipDiscoveryStep";
            this.tcpipDiscoveryStep.Size = new System.Drawing.Size(590, 320);
            this.tcpipDiscoveryStep.TabIndex = 5;
            // 
            // wpDomainDiscovery
            // 
            this.wpDomainDiscovery.Controls.Add(this.domainDiscoveryStep);
            this.wpDomainDiscovery.Description = "Specify what domains you want to search and which discovery methods to use.";
            this.wpDomainDiscovery.Dock = System.Windows.Forms.DockStyle.Fill;
            helpTopicProvider.SetHelpFile(this.wpDomainDiscovery, "");
            helpTopicProvider.SetHelpTopic(this.wpDomainDiscovery, "");
            this.wpDomainDiscovery.Location = new System.Drawing.Point(0, 0);
            this.wpDomainDiscovery.Name = "wpDomainDiscovery";
            this.wpDomainDiscovery.PageTitle = "Domain Search";
            this.wpDomainDiscovery.Size = new System.Drawing.Size(590, 380);
            this.wpDomainDiscovery.TabIndex = 5;
            this.wpDomainDiscovery.Visible = false;
            // 
            // domainDiscoveryStep
            // 
            helpTopicProvider.SetHelpFile(this.domainDiscoveryStep, "");
            helpTopicProvider.SetHelpTopic(this.domainDiscoveryStep, "");
            this.domainDiscoveryStep.Location = new System.Drawing.Point(0, 60);
            this.domainDiscoveryStep.Name = "domainDiscoveryStep";
            this.domainDiscoveryStep.Size = new System.Drawing.Size(590, 320);
            this.domainDiscoveryStep.TabIndex = 5;
            // 
            // wpWelcome
            // 
            this.wpWelcome.Description = "This wizard will guide you through the process of server discovery.";
            this.wpWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            helpTopicProvider.SetHelpFile(this.wpWelcome, "");
            helpTopicProvider.SetHelpTopic(this.wpWelcome, "");
            this.wpWelcome.Location = new System.Drawing.Point(0, 0);
            this.wpWelcome.Name = "wpWelcome";
            this.wpWelcome.PageHideCheckBoxVisible = true;
            this.wpWelcome.PageStyle = Quest.Toad.Controls.Wizard.WizardPageStyle.Welcome;
            this.wpWelcome.PageTitle = "Welcome to the Server Discovery Wizard";
            this.wpWelcome.Size = new System.Drawing.Size(590, 380);
            this.wpWelcome.TabIndex = 4;
            this.wpWelcome.Visible = false;
            this.wpWelcome.Load += new System.EventHandler(this.wpWelcome_Load);
            this.wpWelcome.PageHideCheckedChanged += new Quest.Toad.Controls.Wizard.PageEventHandler(this.wpWelcome_PageHideCheckedChanged);
            // 
            // linkRestoreToDefaults
            // 
            this.linkRestoreToDefaults.EditValue = "Restore to discovery defaults";
            helpTopicProvider.SetHelpFile(this.linkRestoreToDefaults, "");
            helpTopicProvider.SetHelpTopic(this.linkRestoreToDefaults, "");
            this.linkRestoreToDefaults.Location = new System.Drawing.Point(8, 392);
            this.linkRestoreToDefaults.Name = "linkRestoreToDefaults";
            this.linkRestoreToDefaults.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.linkRestoreToDefaults.Properties.Appearance.Options.UseBackColor = true;
            this.linkRestoreToDefaults.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linkRestoreToDefaults.Size = new System.Drawing.Size(152, 18);
            this.linkRestoreToDefaults.TabIndex = 1;
            this.linkRestoreToDefaults.Visible = false;
            // 
            // WizardControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkRestoreToDefaults);
            this.Controls.Add(this.wizard);
            helpTopicProvider.SetHelpFile(this, "");
            helpTopicProvider.SetHelpTopic(this, "");
            this.Name = "WizardControl";
            this.Size = new System.Drawing.Size(590, 420);
            this.wizard.ResumeLayout(false);
            this.wpOptions.ResumeLayout(false);
            this.wpWinLogins.ResumeLayout(false);
            this.wpSqlLogins.ResumeLayout(false);
            this.wpDiscoveryProgress.ResumeLayout(false);
            this.wpTCPIPDiscovery.ResumeLayout(false);
            this.wpDomainDiscovery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.linkRestoreToDefaults.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
        
        #region Fields

        private System.ComponentModel.IContainer components = null;

        private Quest.Toad.Controls.Wizard.Wizard wizard;
        private Quest.Toad.Controls.Wizard.WizardPage wpDomainDiscovery;
        private Quest.Toad.Controls.Wizard.WizardPage wpWelcome;
        private Quest.Toad.Controls.Wizard.WizardPage wpFinish;
        private Quest.Toad.Controls.Wizard.WizardPage wpDiscoveryProgress;
        private Quest.Toad.Controls.Wizard.WizardPage wpTCPIPDiscovery;
        private Quest.Toad.Controls.Wizard.WizardPage wpWinLogins;
        private Quest.Toad.Controls.Wizard.WizardPage wpSqlLogins;
        private Quest.Toad.Controls.Wizard.WizardPage wpOptions;
        private Quest.ServerDiscovery.UI.DiscoveryWizard.DomainDiscoveryStep domainDiscoveryStep;
        private Quest.ServerDiscovery.UI.DiscoveryWizard.IPDiscoveryStep tcpipDiscoveryStep;
        private Quest.ServerDiscovery.UI.DiscoveryWizard.ProgressStep progressStep;
        private Quest.ServerDiscovery.UI.DiscoveryWizard.WinLoginsStep winLogonsStep;
        private Quest.ServerDiscovery.UI.DiscoveryWizard.SqlLoginsStep sqlLogonsStep;
        private Quest.ServerDiscovery.UI.DiscoveryWizard.OptionsStep optionsStep;
        private DevExpress.XtraEditors.HyperLinkEdit linkRestoreToDefaults;

        #endregion
    }
}
