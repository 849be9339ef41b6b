using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quest.ServerDiscovery.Engine;
using Quest.Toad.Controls.Wizard;

namespace Quest.ServerDiscovery.UI.DiscoveryWizard {
	/// <summary>
	/// Base for wizard steps. Set Wizard, Page and Discovery before the page raises its events,
	/// because derived steps use them without null checks.
	/// </summary>
	public class BaseStep : Toad.Controls.BaseUserControl {
		WizardPage m_page;
		IContainer components = null;

		//-------------------------------------------------------------------------------
		public BaseStep () {
			// This call is required by the designer.
			InitializeComponent ();

		}

		//-------------------------------------------------------------------------------
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[Browsable (false)]
		public Wizard Wizard {
			get;
			set;
		}

		//-------------------------------------------------------------------------------
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[Browsable (false)]
		public WizardPage Page
		{
			get
			{
				return m_page;
			}
			// Each assignment adds three handlers and never removes earlier ones. Assigning the
			// same or another page again makes the step react more than once. A null value throws
			// here.
			set
			{
				m_page = value;
				m_page.ShowFromNext += (sender, e) => ShownFromNext ();
				m_page.ShowFromBack += (sender, e) => ShownFromBack ();
				m_page.CloseFromNext += (sender, e) =>
				{
					// A step that refuses to close sets the event's target page back to its own
					// page, so Next leaves the wizard on this step.
					if (!ClosingFromNext ())
					{
						e.Page = Page;
					}
				};
			}
		}

		//-------------------------------------------------------------------------------
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Discovery Discovery {
			get;
			set;
		}

		//-------------------------------------------------------------------------------
		protected virtual void ShownFromNext () { }

		//-------------------------------------------------------------------------------
		protected virtual void ShownFromBack () { }

		//-------------------------------------------------------------------------------
		protected virtual bool ClosingFromNext () {
			return true;
		}

		//-------------------------------------------------------------------------------
		public virtual bool ClosingFromCancel () {
			return true;
		}

		//-------------------------------------------------------------------------------
		public virtual void RestoreToDefault () {
		}

		//-------------------------------------------------------------------------------
		protected void CloseWizard (bool canceled) {
			if (WizardClosed != null) {
				WizardClosed (canceled);
			}
		}
		//-------------------------------------------------------------------------------
		public event Action<bool> WizardClosed;

		//-------------------------------------------------------------------------------
		protected override void Dispose (bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		//-------------------------------------------------------------------------------
		private void InitializeComponent () {
			components = new Container ();
			base.AutoScaleMode = AutoScaleMode.Font;
		}
	}
}
