/*
 * A panel that lists domains with check boxes, lets the user pick which ones to search, and keeps
 * the user's own additions in the saved DiscoveryOptions. The constructor merges the domains that
 * ServerInfo.FindDomains returns with UserAddedDomains. GetDomains and SetCheckedDomainsList read
 * and set the check state for the caller. Adding, deleting, importing, exporting and refreshing
 * change the list, and the add and delete paths also save DiscoveryOptions. Typing into the search
 * box or the list selects the first row whose text starts with the typed prefix.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Quest.ServerDiscovery.Engine;
using Quest.ServerDiscovery.Engine.Configuration;
using Quest.Toad.Controls;

namespace Quest.ServerDiscovery.UI
{
	public class DomainPanel : BaseUserControl
	{
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.SimpleButton m_btnDelete;
		private DevExpress.XtraEditors.SimpleButton m_btnNewDomain;
		private CheckedListWithMultiSelection m_listDomainsControl;
		private ContextMenuStrip m_contexMenu;
		private ToolStripMenuItem m_addMenuItem;
		private ToolStripMenuItem m_importMenuItem;
		private ToolStripMenuItem m_deleteMenuItem;
		private ToolStripMenuItem m_exportMenuItem;
		private DevExpress.XtraEditors.SimpleButton btnRefresh;
		private DevExpress.XtraEditors.TextEdit txtSearch;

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
			this.components = new System.ComponentModel.Container();
			this.m_btnDelete = new DevExpress.XtraEditors.SimpleButton();
			this.m_btnNewDomain = new DevExpress.XtraEditors.SimpleButton();
			this.m_contexMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
			this.txtSearch = new DevExpress.XtraEditors.TextEdit();


			this.m_listDomainsControl = new CheckedListWithMultiSelection();
			this.m_contexMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// m_btnDelete
			// 
			this.m_btnDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.helpTopicProvider.SetHelpFile(this.m_btnDelete, "");
			this.helpTopicProvider.SetHelpTopic(this.m_btnDelete, "");
			this.m_btnDelete.Location = new System.Drawing.Point(222, 178);
			this.m_btnDelete.Name = "m_btnDelete";
			this.m_btnDelete.Size = new System.Drawing.Size(78, 22);
			this.m_btnDelete.TabIndex = 4;
			this.m_btnDelete.Text = "Delete";
			this.m_btnDelete.Click += m_btnDelete_Click;
			// 
			// m_btnNewDomain
			// 
			this.m_btnNewDomain.Anchor = ( ( AnchorStyles ) ( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
			this.helpTopicProvider.SetHelpFile( this.m_btnNewDomain, "" );
			this.helpTopicProvider.SetHelpTopic( this.m_btnNewDomain, "" );
			this.m_btnNewDomain.Location = new System.Drawing.Point( 138, 178 );
			this.m_btnNewDomain.Name = "m_btnNewDomain";
			this.m_btnNewDomain.Size = new System.Drawing.Size( 78, 22 );
			this.m_btnNewDomain.TabIndex = 3;
			this.m_btnNewDomain.Text = "Add New...";
			this.m_btnNewDomain.Click += new System.EventHandler( this.m_btnNewDomain_Click );
			// 
			// m_contexMenu
			// 
			this.helpTopicProvider.SetHelpFile(this.m_contexMenu, "");
			this.helpTopicProvider.SetHelpTopic(this.m_contexMenu, "");
			this.m_contexMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_addMenuItem,
            this.m_importMenuItem,
            this.m_exportMenuItem,
            this.m_deleteMenuItem});
			this.m_contexMenu.Name = "m_contexMenu";
			this.m_contexMenu.Size = new System.Drawing.Size(175, 92);
			// 
			// m_addMenuItem
			// 
			this.m_addMenuItem.Name = "m_addMenuItem";
			this.m_addMenuItem.Size = new System.Drawing.Size(174, 22);
			this.m_addMenuItem.Text = "&Add...";
			this.m_addMenuItem.Click += new System.EventHandler(this.m_btnNewDomain_Click);
			// 
			// m_importMenuItem
			// 
			this.m_importMenuItem.Name = "m_importMenuItem";
			this.m_importMenuItem.Size = new System.Drawing.Size(174, 22);
			this.m_importMenuItem.Text = "Add From Text &File...";
			this.m_importMenuItem.Click += new System.EventHandler(this.m_importMenuItem_Click);
			// 
			// m_exportMenuItem
			// 
			this.m_exportMenuItem.Name = "m_exportMenuItem";
			this.m_exportMenuItem.Size = new System.Drawing.Size(174, 22);
			this.m_exportMenuItem.Text = "&Save To Text File...";
			this.m_exportMenuItem.Click += new System.EventHandler(this.m_exportMenuItem_Click);
			// 
			// m_deleteMenuItem
			// 
			this.m_deleteMenuItem.Name = "m_deleteMenuItem";
			this.m_deleteMenuItem.Size = new System.Drawing.Size(174, 22);
			this.m_deleteMenuItem.Text = "&Delete";
			this.m_deleteMenuItem.Click += new System.EventHandler(this.m_btnDelete_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.helpTopicProvider.SetHelpFile(this.btnRefresh, "");
			this.helpTopicProvider.SetHelpTopic(this.btnRefresh, "");
			this.btnRefresh.Location = new System.Drawing.Point(0, 178);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(78, 22);
			this.btnRefresh.TabIndex = 2;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.txtSearch.EditValue = "";
			this.helpTopicProvider.SetHelpFile(this.txtSearch, "");
			this.helpTopicProvider.SetHelpTopic(this.txtSearch, "");
			this.txtSearch.Location = new System.Drawing.Point(0, 0);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Properties.NullValuePrompt = "Type to search";
			this.txtSearch.Properties.NullValuePromptShowForEmptyValue = true;
			this.txtSearch.Size = new System.Drawing.Size(300, 20);
			this.txtSearch.TabIndex = 0;
			this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
			this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
			// 
			// m_listDomainsControl
			// 
			this.m_listDomainsControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.m_listDomainsControl.ColumnTitle = "Value";
			this.m_listDomainsControl.ContextMenuStrip = this.m_contexMenu;
			this.helpTopicProvider.SetHelpFile(this.m_listDomainsControl, "");
			this.helpTopicProvider.SetHelpTopic(this.m_listDomainsControl, "");
			this.m_listDomainsControl.Location = new System.Drawing.Point(0, 19);
			this.m_listDomainsControl.Name = "m_listDomainsControl";
			this.m_listDomainsControl.SelectedIndex = -1;
			this.m_listDomainsControl.Size = new System.Drawing.Size(300, 153);
			this.m_listDomainsControl.TabIndex = 1;
			this.m_listDomainsControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_listDomainsControl_KeyUp);
			this.m_listDomainsControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_listDomainsControl_KeyPress);
			// 
			// DomainPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.m_listDomainsControl);
			this.Controls.Add(this.m_btnDelete);
			this.Controls.Add(this.m_btnNewDomain);
			this.helpTopicProvider.SetHelpFile(this, "");
			this.helpTopicProvider.SetHelpTopic(this, "");
			this.Name = "DomainPanel";
			this.Size = new System.Drawing.Size(300, 200);
			this.m_contexMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public DomainPanel()
			: base()
		{
			// Initialize UI components
			InitializeComponent();
			this.m_listDomainsControl.ColumnTitle = Engine.Resources.DomainName;

			// Fill the list of domains
			try
			{
				// Items is assigned only after the whole list is built, so if discovery throws,
				// the list stays cleared and the exception is swallowed.
				this.m_listDomainsControl.Items.Clear();
				List<Item> items = new List<Item>();

				DomainSupportName[] domains;
				domains = ServerInfo.FindDomains( ServerInfo.DomainType.All );
				if( domains != null )
				{
					foreach( DomainSupportName domain in domains )
					{
						items.Add( new Item() { Value = domain, Checked = false } );
					}
				}

				// A user-added domain is skipped when its ToString text exactly matches,
				// case-sensitive, a discovered domain. User-added domains are not compared with
				// one another.
				foreach( DomainSupportName domain in DiscoveryOptions.Instance.UserAddedDomains )
				{
					bool duplicate = false;
					if( domains != null )
					{
						foreach( DomainSupportName domain2 in domains )
						{
							if( domain.ToString() == domain2.ToString() )
							{
								duplicate = true;
								break;
							}
						}
					}

					if( !duplicate )
					{
						items.Add( new Item() { Value = domain, Checked = false } );
					}
				}

				this.m_listDomainsControl.Items = items;
			}
			catch( Exception )
			{
			}

			invalidateDeleteButton();
		}

		/// <summary>
		/// Returns only the rows that are checked and whose value is a DomainSupportName; the
		/// result is empty when none are checked.
		/// </summary>
		internal List<DomainSupportName> GetDomains()
		{
			List<DomainSupportName> domains = new List<DomainSupportName>();

			foreach( Item item in this.m_listDomainsControl.Items )
			{
				if( item.Checked && ( item.Value is DomainSupportName ) )
				{
					domains.Add( item.Value as DomainSupportName );
				}
			}

			return domains;
		}

		public void DisableEx()
		{
			this.m_listDomainsControl.Enabled = false;
		}

		public void EnableEx()
		{
			this.m_listDomainsControl.Enabled = true;
		}

		public void SetCheckedDomainsList( List<DomainSupportName> domains )
		{
			// A null or empty list returns early, so the existing check marks are kept rather than
			// cleared.
			if( domains == null || domains.Count == 0 )
			{
				return;
			}

			int firstCheckedItemIndex = -1;
			for(int i = 0; i < this.m_listDomainsControl.Items.Count; i++ )
			{
				Item item = this.m_listDomainsControl.Items[ i ];
				bool isChecked = false;
				foreach( DomainSupportName domain in domains )
				{
					// Matching is by exact ToString text, so a row reading "CORP" is not checked
					// by a requested "corp".
					if( ( item.Value as DomainSupportName ).ToString().CompareTo( domain.ToString() ) == 0 )
					{
						if( firstCheckedItemIndex == -1 )
						{
							firstCheckedItemIndex = i;
						}
						isChecked = true;
						break;
					}
				}
				// Every row is overwritten, so rows that do not match are unchecked.
				item.Checked = isChecked;
			}

			this.m_listDomainsControl.RefreshData();
			if( firstCheckedItemIndex != -1 )
			{
				this.m_listDomainsControl.MakeItemVisible( firstCheckedItemIndex );
			}
		}

		/// <summary>
		/// New Add button 
		/// </summary>
		private void m_btnNewDomain_Click( object sender, EventArgs e )
		{
			DomainAddForm dlg = new DomainAddForm();
			if( dlg.ShowDialog() == DialogResult.OK )
			{
				// isNew stays true only when the domain is not in the list yet, and then it is added.
				bool isNew = true;
				DomainSupportName domain = dlg.GetDomain();

				// Uses Equals here rather than the ToString comparison the constructor uses. A
				// domain that is already present is not added again, but it is still scrolled into
				// view below.
				foreach( Item item in m_listDomainsControl.Items )
				{
					if( item.Value is DomainSupportName && domain.Equals( item.Value ) )
					{
						isNew = false;
					}
				}
				if( isNew )
				{
					m_listDomainsControl.AddItem( new Item() { Value = domain, Checked = true } );
					bool addDomain = true;
					foreach( DomainSupportName d in DiscoveryOptions.Instance.UserAddedDomains )
					{
						if( domain.Equals( d ) )
						{
							addDomain = false;
						}
					}
					// The domain is saved to UserAddedDomains only once, even if the same domain
					// was added, deleted from the list and added again.
					if( addDomain )
					{
						DiscoveryOptions.Instance.UserAddedDomains.Add( domain );
						DiscoveryOptions.SaveDiscoveryOptions();
					}
				}

				int index = m_listDomainsControl.FindString( domain.ToString() );
				m_listDomainsControl.MakeItemVisible( index );
				invalidateDeleteButton();
			}
		}

		/// <summary>
		/// Remove button 
		/// </summary>
		private void m_btnDelete_Click( object sender, EventArgs e )
		{
			// firstSelectedIndex ends as the list index of the last entry in SelectedItems, not
			// the smallest index.
			List<Item> selectedItemList = new List<Item>( this.m_listDomainsControl.SelectedItems.Count );
			int firstSelectedIndex = -1;
			int selectedCount = this.m_listDomainsControl.SelectedItems.Count;
			for( int i = 0; i < this.m_listDomainsControl.SelectedItems.Count; i++ )
			{
				Item item = this.m_listDomainsControl.SelectedItems[ i ];
				firstSelectedIndex = this.m_listDomainsControl.Items.IndexOf( item );
				selectedItemList.Add( item );
			}

			foreach( Item item in selectedItemList )
			{
				DomainSupportName domain = item.Value as DomainSupportName;
				this.m_listDomainsControl.Items.Remove( item );
				// Every deleted row is also removed from UserAddedDomains and the options are
				// saved, so a deleted user-added domain does not come back on the next load.
				DiscoveryOptions.Instance.UserAddedDomains.Remove( domain );
			}
			this.m_listDomainsControl.RefreshData();
			this.m_listDomainsControl.ClearSelection();
			DiscoveryOptions.SaveDiscoveryOptions();
			invalidateDeleteButton();

			// Works out the row that now follows the deleted block. For example, if rows 2, 3 and
			// 4 are deleted, the last index 4 minus 2 gives 2. If rows 3 and 4 of 5 are deleted, 4
			// minus 1 gives 3, which equals the new Count, so the selection steps back to 2.
			firstSelectedIndex -= selectedCount - 1;
			if( firstSelectedIndex == this.m_listDomainsControl.Items.Count )
			{
				firstSelectedIndex--;
			}
			// When the list is now empty the index is -1, and no row is selected.
			if( firstSelectedIndex >= 0 )
			{
				this.m_listDomainsControl.SelectedIndex = firstSelectedIndex;
				this.m_listDomainsControl.MakeRowVisible( firstSelectedIndex );
			}
		}

		/// <summary>
		/// Delete is enabled whenever the list has any rows, whether or not a row is selected.
		/// </summary>
		private void invalidateDeleteButton()
		{
			if( this.m_listDomainsControl.Items != null )
			{
				this.m_btnDelete.Enabled = ( this.m_listDomainsControl.Items.Count > 0 );
			}
			else
			{
				this.m_btnDelete.Enabled = false;
			}
		}

		private void m_importMenuItem_Click( object sender, EventArgs e )
		{
			using( OpenFileDialog dlg = new OpenFileDialog() )
			{
				dlg.Filter = "Text files (*.txt)|*.txt";
				if( dlg.ShowDialog() == DialogResult.OK )
				{
					List<DomainSupportName> domains = new List<DomainSupportName>();
					System.IO.StreamReader file = new System.IO.StreamReader( dlg.FileName );
					// Lines that TryParseString rejects are skipped. Reading stops when Peek no
					// longer returns a positive value.
					do
					{
						string line = file.ReadLine();
						DomainSupportName domain;
						if( DomainSupportName.TryParseString( line, out domain ) )
						{
							domains.Add( domain );
						}
					} while( file.Peek() > 0 );
					file.Close();

					// Imported domains are added checked without a duplicate check, and they are
					// not added to UserAddedDomains or saved.
					foreach( DomainSupportName domain in domains )
					{
						m_listDomainsControl.AddItem( new Item() { Checked = true, Value = domain } );
					}
				}
				invalidateDeleteButton();
			}
		}

		private void m_exportMenuItem_Click( object sender, EventArgs e )
		{
			using( SaveFileDialog dlg = new SaveFileDialog() )
			{
				dlg.Filter = "Text files (*.txt)|*.txt";
				if( dlg.ShowDialog() == DialogResult.OK )
				{
					// Overwrites the file and writes every row's domain text on its own line,
					// whether the row is checked or not.
					using( System.IO.StreamWriter file = new System.IO.StreamWriter( dlg.FileName, false ) )
					{
						foreach( Item item in this.m_listDomainsControl.Items )
						{
							DomainSupportName domain = item.Value as DomainSupportName;
							if( domain != null )
							{
								file.WriteLine( domain.ToString() );
							}
						}

						file.Close();
					}
					MessageBox.Show( string.Format( "Saved to file '{0}'.", dlg.FileName ) );
				}
			}
		}

		private void txtSearch_TextChanged( object sender, EventArgs e )
		{
			findDomain();
		}

		private void m_listDomainsControl_KeyPress( object sender, KeyPressEventArgs e )
		{
			// Printable characters typed in the list are appended to the search box, giving
			// type-ahead search without moving focus.
			if( char.IsControl( e.KeyChar ) || char.IsWhiteSpace( e.KeyChar ) ) return;
			this.txtSearch.Text += e.KeyChar.ToString();
			findDomain();
		}

		private void findDomain()
		{
			// When no row starts with the text, the current selection is left unchanged.
			int index = this.m_listDomainsControl.FindStringStartsWith( this.txtSearch.Text );
			if( index != -1 )
			{
				this.m_listDomainsControl.ClearSelection();
				this.m_listDomainsControl.SelectedIndex = index;
				this.m_listDomainsControl.MakeRowVisible( index );

			}
		}

		private void txtSearch_KeyUp( object sender, KeyEventArgs e )
		{
			if( e.KeyCode == Keys.Escape )
			{
				this.txtSearch.Text = string.Empty;
			}
		}

		private void m_listDomainsControl_KeyUp( object sender, KeyEventArgs e )
		{
			if( e.KeyCode == Keys.Escape )
			{
				this.txtSearch.Text = string.Empty;
			}
			else if( e.KeyCode == Keys.Back && this.txtSearch.Text.Length > 0 )
			{
				// Shortening the text raises TextChanged, which runs the prefix search again with
				// the shorter text.
				this.txtSearch.Text = this.txtSearch.Text.Remove( this.txtSearch.Text.Length - 1 );
			}
		}

		private void btnRefresh_Click( object sender, EventArgs e )
		{
			Cursor oldCursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				DomainSupportName[] domains = ServerInfo.FindDomains( ServerInfo.DomainType.All );
				// An early return still restores the cursor through finally, but it skips the
				// Delete button update.
				if( domains == null ) return;

				foreach( DomainSupportName domain in domains )
				{
					bool same = false;
					foreach( Item item in this.m_listDomainsControl.Items )
					{
						// Unlike the constructor, this comparison ignores case. Only domains not
						// yet listed are added, and they are added unchecked.
						if( string.Compare( ( (DomainSupportName)item.Value ).ToString(), domain.ToString(), true ) == 0 )
						{
							same = true;
							break;
						}
					}

					if( !same )
					{
						m_listDomainsControl.Items.Add( new Item() { Value = domain, Checked = false } );
					}
					// The list is sorted and redrawn once for each discovered domain, not once
					// after the loop.
					m_listDomainsControl.Items.Sort();
					m_listDomainsControl.RefreshData();
				}
			   
				m_listDomainsControl.RefreshData();
				invalidateDeleteButton();
			}
			finally
			{
				Cursor.Current = oldCursor;
			}
		}
	}
}
