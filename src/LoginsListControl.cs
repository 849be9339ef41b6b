/*
 * Shows an ordered list of Login objects whose check boxes mirror each login's Enabled flag, with
 * a toolbar to add, edit, remove and reorder them. Callers load it with SetLogins and read it back
 * with GetLogins in display order. Check changes pass through a gate: ItemChecking cancels them
 * unless m_allowCheck is set, and only checkUncheck sets it, for a click in the check box strip or
 * the Space key. updateControls keeps the buttons and the empty-list info panel in step after
 * edits, and Freeze makes the list read-only from the mouse and keyboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using Quest.ServerDiscovery.Engine.Configuration.Logins;
using Quest.ServerDiscovery.Engine;

namespace Quest.ServerDiscovery.UI
{
    public partial class LoginsListControl : Quest.Toad.Controls.BaseUserControl
    {
        /// <summary>
        /// Pixel width from an item's left edge counted as its check box; a click left of that line
        /// toggles, one further right only selects or edits.
        /// </summary>
        private const int CHECK_BOX_WIDTH = 16;
        /// <summary>
        /// True only while checkUncheck calls ToggleItem; at any other time ItemChecking cancels
        /// the check change.
        /// </summary>
        private bool m_allowCheck;
        /// <summary>
        /// Set by Freeze and never cleared here; click, double-click and Space handlers return
        /// early while it is true.
        /// </summary>
        private bool m_freezed;

        public LoginsListControl()
        {
            InitializeComponent();
            // Called once so the panel matches the list from the start, then again whenever system
            // colors or the default style change.
            setBackColor(this, EventArgs.Empty);
            this.lblEmpty.SystemColorsChanged += new EventHandler(this.setBackColor);
            UserLookAndFeel.Default.StyleChanged += new EventHandler(this.setBackColor);
        }
        public void Freeze()
        {
            if (m_freezed)
            {
                return;
            }
            m_freezed = true;
            barActions.Visible = false;
            lblEmpty.Text = Resources.NoAdditionalLogins;
        }
        /// <summary>
        /// Replaces every item and checks each from login.Enabled. The list holds the caller's own
        /// Login objects, so later checks and edits change them directly.
        /// </summary>
        public void SetLogins(List<Login> logins)
        {
            loginsList.Items.Clear();
            foreach (Login login in logins)
            {
                loginsList.Items.Add(login, login.Enabled);
            }
        }
        /// <summary>
        /// Builds a new list in the current item order, so reorders and removals show up here.
        /// </summary>
        public List<Login> GetLogins()
        {
            List<Login> logins = new List<Login>();
            foreach (CheckedListBoxItem item in loginsList.Items)
            {
                logins.Add((Login)item.Value);
            }
            return logins;
        }
        private void btnAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoginEditForm loginEditForm = new LoginEditForm();
            Login login = loginEditForm.AddLogin();
            // A null result adds nothing and leaves the buttons as they were.
            if (login != null)
            {
                loginsList.Items.Add(login, true);
                updateControls();
            }
        }
        private void btnEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            edit();
        }
        private void btnRemove_ItemClick(object sender, ItemClickEventArgs e)
        {
            // updateControls enables Remove only while an item is selected, so SelectedIndex is
            // not -1 here.
            loginsList.Items.RemoveAt(loginsList.SelectedIndex);
            updateControls();
        }
        private void loginsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateControls();
        }
        private void btnMoveUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            move(true);
        }
        private void btnMoveDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            move(false);
        }
        private void loginsList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || m_freezed)
            {
                return;
            }
            int itemIndex = loginsList.IndexFromPoint(e.Location);
            // IndexFromPoint gives -1 on empty space and isCheckBox returns false for it, so such
            // a double-click still edits the current selection.
            if (!isCheckBox(itemIndex, e.X))
            {
                edit();
            }
        }
        private void loginsList_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            Login login = (Login)loginsList.Items[e.Index].Value;
            // Copies the new check state into the Login, keeping Enabled equal to what the box
            // shows.
            login.Enabled = e.State == CheckState.Checked;
        }
        private void loginsList_ItemChecking(object sender, ItemCheckingEventArgs e)
        {
            e.Cancel = !m_allowCheck;
        }
        private void loginsList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || m_freezed)
            {
                return;
            }
            int itemIndex = loginsList.IndexFromPoint(e.Location);
            if (itemIndex < 0)
            {
                return;
            }
            if (isCheckBox(itemIndex, e.X))
            {
                checkUncheck(itemIndex);
            }
        }
        private void loginsList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && !m_freezed)
            {
                checkUncheck(loginsList.SelectedIndex);
            }
        }
        private bool isCheckBox(int itemIndex, int x)
        {
            if (itemIndex < 0)
            {
                return false;
            }
            Rectangle rect = loginsList.GetItemRectangle(itemIndex);
            // Example: an item at rect.X 0; a click at x 10 hits the check box, one at x 20 does
            // not.
            return x < (rect.X + CHECK_BOX_WIDTH);
        }
        private void checkUncheck(int itemIndex)
        {
            if (itemIndex < 0)
            {
                return;
            }
            // The flag is raised only around ToggleItem so ItemChecking lets this one toggle
            // through, then lowered at once.
            m_allowCheck = true;
            loginsList.ToggleItem(itemIndex);
            m_allowCheck = false;
        }
        private void edit()
        {
            Login login = (Login)loginsList.SelectedValue;
            if (login == null)
            {
                return;
            }
            LoginEditForm loginEditForm = new LoginEditForm();
            // On a confirmed edit the item's Description is set to the new LoginName so the shown
            // text follows it.
            if (loginEditForm.EditLogin(login))
            {
                ((CheckedListBoxItem)loginsList.SelectedItem).Description = login.LoginName;
            }
        }
        private void updateControls()
        {
            layoutPanelInfo.Visible = (loginsList.Items.Count == 0);
            // Example with 3 items and SelectedIndex 2: Edit, Remove and Move Up are enabled; Move
            // Down is not, since 2 < 2 fails.
            btnEdit.Enabled = btnRemove.Enabled = (loginsList.SelectedIndex >= 0);
            btnMoveUp.Enabled = (loginsList.SelectedIndex > 0);
            btnMoveDown.Enabled = (loginsList.SelectedIndex >= 0 && loginsList.SelectedIndex < loginsList.Items.Count - 1);
        }
        /// <summary>
        /// Relies on updateControls enabling each move button only when a neighbour exists.
        /// Example: up from index 1 removes the item, inserts it at 0 and selects 0.
        /// </summary>
        private void move(bool up)
        {
            int index = loginsList.SelectedIndex;
            CheckedListBoxItem item = loginsList.Items[index];
            loginsList.Items.RemoveAt(index);
            index += up ? -1 : +1;
            loginsList.Items.Insert(index, item);
            loginsList.SelectedIndex = index;
        }
        private void setBackColor(object sender, EventArgs e)
        {
            // Copies the list's background onto the surrounding panel so its padding blends with
            // the list.
            loginsPanel.BackColor = loginsList.BackColor;
        }
    }
}
