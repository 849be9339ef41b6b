/*
 * A wizard step that hosts one OptionsDiscovery control filling the page and moves discovery
 * settings between it and the wizard's Discovery object. Values flow into the control when the
 * step is entered going forward, and back into Discovery when it is left going forward.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.ServerDiscovery.UI.DiscoveryWizard
{
	public class OptionsStep : BaseStep
	{
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		private OptionsDiscovery optionsDiscovery;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.optionsDiscovery = new OptionsDiscovery();
			this.SuspendLayout();

			this.optionsDiscovery.Dock = System.Windows.Forms.DockStyle.Fill;
			this.optionsDiscovery.DomainSearchTimeout = 0;
			this.optionsDiscovery.EnablePing = false;
			this.helpTopicProvider.SetHelpFile( this.optionsDiscovery, "" );
			this.helpTopicProvider.SetHelpTopic( this.optionsDiscovery, "" );
			this.optionsDiscovery.Location = new System.Drawing.Point( 0, 0 );
			this.optionsDiscovery.Name = "optionsDiscovery";
			this.optionsDiscovery.PingTimeout = 0;
			this.optionsDiscovery.Size = new System.Drawing.Size( 590, 320 );
			this.optionsDiscovery.TabIndex = 24;
			// 
			// OptionsStep
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.optionsDiscovery );
			this.helpTopicProvider.SetHelpFile( this, "" );
			this.helpTopicProvider.SetHelpTopic( this, "" );
			this.Name = "OptionsStep";
			this.Size = new System.Drawing.Size( 590, 320 );
			this.ResumeLayout( false );

		}
		#endregion

		public OptionsStep()
			: base()
		{
			InitializeComponent();
		}

		protected override void ShownFromNext()
		{
			this.Wizard.FocusNextButton();

			// AutoTrySQLLogins is assigned before Init receives the Discovery object; the three
			// timeout and ping values are copied after Init.
			optionsDiscovery.AutoTrySQLLogins = this.Discovery.AutoTrySQLLogins;
			this.optionsDiscovery.Init( this.Discovery );

			this.optionsDiscovery.DomainSearchTimeout = this.Discovery.DomainSearchTimeout;
			this.optionsDiscovery.EnablePing = this.Discovery.EnablePing;
			this.optionsDiscovery.PingTimeout = this.Discovery.PingTimeout;
		}

		protected override bool ClosingFromNext()
		{
			// Copies the control's values back before deferring to the base class, whose result
			// decides whether the step may close.
			this.Discovery.AutoTrySQLLogins = optionsDiscovery.AutoTrySQLLogins;

			this.Discovery.DomainSearchTimeout = this.optionsDiscovery.DomainSearchTimeout;
			this.Discovery.EnablePing = this.optionsDiscovery.EnablePing;
			this.Discovery.PingTimeout = this.optionsDiscovery.PingTimeout;

			return base.ClosingFromNext();
		}

		/// <summary>
		/// Resets only the domain search timeout, ping flag and ping timeout from the saved
		/// DiscoveryOptions; AutoTrySQLLogins is left as it is. The control is then refreshed from
		/// Discovery.
		/// </summary>
		public override void  RestoreToDefault()
		{
			Discovery.DomainSearchTimeout = Engine.Configuration.DiscoveryOptions.Instance.DomainSearchTimeout;
			Discovery.EnablePing = Engine.Configuration.DiscoveryOptions.Instance.EnablePing;
			Discovery.PingTimeout = Engine.Configuration.DiscoveryOptions.Instance.PingTimeout;

			setControlValuesFromDiscovery();
		}

		private void setControlValuesFromDiscovery()
		{
			optionsDiscovery.DomainSearchTimeout = Discovery.DomainSearchTimeout;
			optionsDiscovery.EnablePing = Discovery.EnablePing;
			optionsDiscovery.PingTimeout = Discovery.PingTimeout;
		}
	}
}
