/*
 * User control that edits a list of address ranges shown as a checkable, multi-select list.
 * RangeList is the model, and updateBinding rebuilds the rows from it: one Item per range, with
 * the range as Value and its Selected flag as Checked. updateBinding then restores a selection and
 * refreshes the Delete and Edit buttons. The Add, Edit and Delete buttons change RangeList and
 * then rebuild the rows. The context menu repeats these actions and also imports ranges from, and
 * exports them to, text files. Checking a row writes the new state back to the range's Selected
 * flag.
 */
namespace Quest.ServerDiscovery.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using Quest.ServerDiscovery.Engine;
    using Quest.ServerDiscovery.Engine.Configuration;
    using Quest.ServerDiscovery.UI.DiscoveryWizard;
    using Quest.Toad.Controls;

    public class IpListPanel : BaseUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton m_btnDelete;
        private DevExpress.XtraEditors.SimpleButton m_btnNewIPRange;
        private DevExpress.XtraEditors.SimpleButton m_btnEditIPRange;
        private CheckedListWithMultiSelection m_listIPControl;
        private System.Windows.Forms.ContextMenuStrip m_contexMenu;
        private System.Windows.Forms.ToolStripMenuItem m_addMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_importMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_exportMenuItem;

        #region Constructor
        public IpListPanel()
        {
            InitializeComponent();
            
            // Set up the control
            m_listIPControl.ColumnTitle = Resources.AddressOrRange;
            // An empty collection is created here so that RangeList is non-null before any handler
            // runs.
            RangeList = new AddressRangeCollection();
            m_listIPControl.Items.Clear();
            invalidateButtons();

            m_listIPControl.ItemChecked += m_listIPControl_ItemCheck;
            m_listIPControl.SelectedIndexChanged += m_listIPControl_SelectedIndexChanged;
        }
        #endregion Constructor

        #region Properties
        /// <summary>
        /// Plain auto-property: assigning it does not refresh the rows, so the list only shows a
        /// new collection after something calls updateBinding, such as SetRangeList.
        /// </summary>
        public AddressRangeCollection RangeList { get; set; }
        #endregion Properties

        #region Methods

        private void updateBinding()
        {
            updateBinding(null);
        }

        /// <summary>
        /// Rows are rebuilt from RangeList in its order, and the selection is kept by index. The
        /// index starts as the current SelectedIndex and is replaced by the row whose Value is the
        /// same instance as selectedRange. For example, with ranges A, B, C, row 0 selected and
        /// selectedRange C, the index becomes 2. The finally block reapplies the index only when it
        /// is not -1.
        /// </summary>
        private void updateBinding(AddressRange selectedRange)
        {
            int selectedRowIndex = m_listIPControl.SelectedIndex;
            try
            {
                // Toad's CheckedList control performs really good when we clear and 
                // set its datasource property again and again.
                List<Item> rows = new List<Item>();
                foreach (AddressRange range in RangeList)
                {
                    rows.Add(new Item { Checked = range.Selected, Value = range });
                }
                // Reseting the binding.
                m_listIPControl.Items.Clear();
                m_listIPControl.Items = rows;

                for (int i = 0; i < rows.Count; ++i)
                {
                    // This is an identity comparison, so a distinct range that is merely equal to
                    // selectedRange never takes the selection.
                    if (ReferenceEquals(selectedRange, rows[i].Value))
                    {
                        selectedRowIndex = i;
                    }
                }
            }
            finally
            {
                if (selectedRowIndex > -1)
                {
                    m_listIPControl.ClearSelection();
                    m_listIPControl.SelectedIndex = selectedRowIndex;
                }
            }
            invalidateButtons();
            m_listIPControl.RefreshData();
        }

        /// <summary>
        /// The checked state is copied onto the range only when the changed item is one of the
        /// selected rows. Checking a row that is not selected leaves its range's Selected flag
        /// unchanged.
        /// </summary>
        void m_listIPControl_ItemCheck(object sender, CheckedListWithMultiSelection.ItemCheckedCustomEventArgs e)
        {
            List<Item> selectedItems = m_listIPControl.SelectedItems;
            foreach (Item item in selectedItems)
            {
                if (ReferenceEquals(item, e.Item) && ((AddressRange)item.Value).Selected != item.Checked)
                {
                    ((AddressRange)item.Value).Selected = item.Checked;
                }
            }
        }

        void m_listIPControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            invalidateButtons();
        }

        /// <summary>
        /// Delete and Edit are enabled whenever the list has rows, whether or not any row is
        /// selected.
        /// </summary>
        private void invalidateButtons()
        {
            bool isThereAnyItem = m_listIPControl.Items.Count > 0;
            this.m_btnDelete.Enabled = isThereAnyItem;
            this.m_btnEditIPRange.Enabled = isThereAnyItem;
        }

        /// <summary>
        /// Adding a new IP address range.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void m_btnNewIPRange_Click(object sender, EventArgs e)
        {
            AddressAddForm form = new AddressAddForm();
            AddressRange range = new AddressRange();
            range.DoAfterCreate();
            form.Range = range;

            //Show the Address Add Form
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Contains uses whatever equality AddressRange defines, so a range equal to one
                // already listed is not added. The selected row is still scrolled into view.
                if (!RangeList.Contains(range))
                {
                    RangeList.Add(range);
                    // When nothing is selected, index 0 is set first; updateBinding then replaces
                    // it with the new range's row.
                    if (m_listIPControl.SelectedIndex < 0)
                    {
                        m_listIPControl.SelectedIndex = 0;
                    }
                    updateBinding(range);
                    invalidateButtons();
                }
                // Make the selected item visible.
                m_listIPControl.MakeRowVisible(m_listIPControl.SelectedIndex);
            }
        }

        /// <summary>
        /// Removes the selected item.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void m_btnDelete_Click(object sender, EventArgs e)
        {
            // The selected items are copied into a separate list so that the removal loop does not
            // walk SelectedItems while rows are being removed.
            List<Item> selectedItems = new List<Item>(m_listIPControl.SelectedItems.Count);
            for (int i = 0; i < m_listIPControl.SelectedItems.Count; ++i)
            {
                Item item = m_listIPControl.SelectedItems[i];
                selectedItems.Add(item);
            }
            foreach (Item item in selectedItems)
            {
                if (item != null)
                {
                    if(m_listIPControl.Items.Contains(item))
                        m_listIPControl.Items.Remove(item);
                    AddressRange range = item.Value as AddressRange;
                    // Removing from RangeList is what keeps the deletion, because updateBinding
                    // rebuilds every row from RangeList.
                    if (range != null) RangeList.Remove(range);
                }
            }
            updateBinding();
        }

        /// <summary>
        /// Edit an existing IP range.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void m_btnEditIPRange_Click(object sender, EventArgs e)
        {
            // Nothing is edited while no row is selected. Only the first selected range is edited.
            if (m_listIPControl.SelectedItems.Count == 0)
                return;
            AddressAddForm form = new AddressAddForm();
            // The form receives the same AddressRange instance that RangeList holds. After OK, the
            // rows are rebuilt from RangeList without adding anything to it.
            Item item = m_listIPControl.SelectedItems[0];
            form.Range = item.Value as AddressRange;
            if (form.ShowDialog() == DialogResult.OK)
            {
                updateBinding();
            }
        }

        /// <summary>
        /// Imports address ranges from a text file.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void m_importMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Text files (*.txt)|*.txt";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    List<AddressRange> ranges = new List<AddressRange>();
                    StreamReader sr = new StreamReader(ofd.FileName);
                    // The do-while reads a line before checking Peek, so the first line is always
                    // read. At end of file ReadLine returns null, and that null goes to
                    // FromString. Lines for which FromString returns false are skipped.
                    do
                    {
                        String line = sr.ReadLine();
                        AddressRange range = new AddressRange();
                        if (range.FromString(line))
                        {
                            ranges.Add(range);
                        }
                    } while (sr.Peek() > 0);
                    sr.Close();
                    foreach (AddressRange range in ranges)
                    {
                        // Imported ranges are not checked against the ones already listed, unlike
                        // in Add and SetRangeList. The Checked = true row added here is replaced
                        // on the next rebuild by a row whose check mark follows range.Selected.
                        m_listIPControl.AddItem(new Item { Checked = true, Value = range });
                        RangeList.Add(range);
                        updateBinding(range);
                    }
                }
            }
        }

        /// <summary>
        /// Save the address ranges to a text file.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void m_exportMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Text files (*.txt)|*.txt";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    using (StreamWriter sw = new StreamWriter(sfd.FileName, false))
                    {
                        // Export walks the list rows rather than RangeList, writing each range's
                        // ToString on its own line and overwriting any existing file.
                        foreach (Item item in m_listIPControl.Items)
                        {
                            AddressRange range = item.Value as AddressRange;
                            if (range != null) sw.WriteLine(range.ToString());
                        }
                        sw.Close();
                    }
                    MessageBox.Show(string.Format("Saved to file '{0}'.", sfd.FileName));
                }
            }
        }

        /// <summary>
        /// Modifies the range list by adding the items not contained by the original item list.
        /// </summary>
        /// <param name="addrRanges">The items to be added if not present.</param>
        public void SetRangeList(List<AddressRange> addrRanges)
        {
            // This merges rather than replaces: ranges that RangeList already contains are
            // skipped. Duplicates inside addrRanges are caught too, because each range is added
            // before the next one is checked. A null list throws before anything changes. The rows
            // are rebuilt once at the end.
            foreach (AddressRange range in addrRanges)
            {
                if (!RangeList.Contains(range)) RangeList.Add(range);
            }
            updateBinding();
        }
        #endregion Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu created in InitializeComponent, so disposing
            // components releases the menu.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The Add and Delete menu items are wired to the same handlers as the Add New and Delete
        /// buttons, and the context menu is attached to the list control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnNewIPRange = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnEditIPRange = new DevExpress.XtraEditors.SimpleButton();
            this.m_listIPControl = new CheckedListWithMultiSelection();
            this.m_contexMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contexMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnDelete
            // 
            this.m_btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.helpTopicProvider.SetHelpFile(this.m_btnDelete, "");
            this.helpTopicProvider.SetHelpTopic(this.m_btnDelete, "");
            this.m_btnDelete.Location = new System.Drawing.Point(221, 167);
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.Size = new System.Drawing.Size(78, 22);
            this.m_btnDelete.TabIndex = 3;
            this.m_btnDelete.Text = "Delete";
            this.m_btnDelete.Click += new System.EventHandler(this.m_btnDelete_Click);
            // 
            // m_btnNewIPRange
            // 
            this.m_btnNewIPRange.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.helpTopicProvider.SetHelpFile(this.m_btnNewIPRange, "");
            this.helpTopicProvider.SetHelpTopic(this.m_btnNewIPRange, "");
            this.m_btnNewIPRange.Location = new System.Drawing.Point(0, 167);
            this.m_btnNewIPRange.Name = "m_btnNewIPRange";
            this.m_btnNewIPRange.Size = new System.Drawing.Size(78, 22);
            this.m_btnNewIPRange.TabIndex = 1;
            this.m_btnNewIPRange.Text = "Add New...";
            this.m_btnNewIPRange.Click += new System.EventHandler(this.m_btnNewIPRange_Click);
            // 
            // m_btnEditIPRange
            // 
            this.m_btnEditIPRange.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.helpTopicProvider.SetHelpFile(this.m_btnEditIPRange, "");
            this.helpTopicProvider.SetHelpTopic(this.m_btnEditIPRange, "");
            this.m_btnEditIPRange.Location = new System.Drawing.Point(84, 167);
            this.m_btnEditIPRange.Name = "m_btnEditIPRange";
            this.m_btnEditIPRange.Size = new System.Drawing.Size(78, 22);
            this.m_btnEditIPRange.TabIndex = 2;
            this.m_btnEditIPRange.Text = "Edit...";
            this.m_btnEditIPRange.Click += new System.EventHandler(this.m_btnEditIPRange_Click);
            // 
            // m_listIPControl
            // 
            this.m_listIPControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_listIPControl.ColumnTitle = "Value";
            this.m_listIPControl.ContextMenuStrip = this.m_contexMenu;
            this.helpTopicProvider.SetHelpFile(this.m_listIPControl, "");
            this.helpTopicProvider.SetHelpTopic(this.m_listIPControl, "");
            this.m_listIPControl.Location = new System.Drawing.Point(0, 0);
            this.m_listIPControl.Name = "m_listIPControl";
            this.m_listIPControl.SelectedIndex = -1;
            this.m_listIPControl.Size = new System.Drawing.Size(299, 161);
            this.m_listIPControl.TabIndex = 0;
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
            this.m_contexMenu.Size = new System.Drawing.Size(177, 92);
            // 
            // m_addMenuItem
            // 
            this.m_addMenuItem.Name = "m_addMenuItem";
            this.m_addMenuItem.Size = new System.Drawing.Size(176, 22);
            this.m_addMenuItem.Text = "&Add...";
            this.m_addMenuItem.Click += new System.EventHandler(this.m_btnNewIPRange_Click);
            // 
            // m_importMenuItem
            // 
            this.m_importMenuItem.Name = "m_importMenuItem";
            this.m_importMenuItem.Size = new System.Drawing.Size(176, 22);
            this.m_importMenuItem.Text = "Add From Text &File...";
            this.m_importMenuItem.Click += new System.EventHandler(this.m_importMenuItem_Click);
            // 
            // m_exportMenuItem
            // 
            this.m_exportMenuItem.Name = "m_exportMenuItem";
            this.m_exportMenuItem.Size = new System.Drawing.Size(176, 22);
            this.m_exportMenuItem.Text = "&Save To Text File...";
            this.m_exportMenuItem.Click += new System.EventHandler(this.m_exportMenuItem_Click);
            // 
            // m_deleteMenuItem
            // 
            this.m_deleteMenuItem.Name = "m_deleteMenuItem";
            this.m_deleteMenuItem.Size = new System.Drawing.Size(176, 22);
            this.m_deleteMenuItem.Text = "&Delete";
            this.m_deleteMenuItem.Click += new System.EventHandler(this.m_btnDelete_Click);
            // 
            // IpListPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_listIPControl);
            this.Controls.Add(this.m_btnNewIPRange);
            this.Controls.Add(this.m_btnEditIPRange);
            this.Controls.Add(this.m_btnDelete);
            this.helpTopicProvider.SetHelpFile(this, "");
            this.helpTopicProvider.SetHelpTopic(this, "");
            this.Name = "IpListPanel";
            this.Size = new System.Drawing.Size(299, 189);
            this.m_contexMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
