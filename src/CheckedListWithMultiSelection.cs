/*
 * Shows a sorted list of Item objects in a two-column grid (a check box column and a read-only
 * value column), where several rows can be selected at once and check states can be toggled by
 * mouse or keyboard. m_items is both the backing list and the grid's data source, so each change
 * to its contents is followed by RefreshDataSource to keep the grid in step, and additions are
 * sorted first. Toggling through a row click or the Space key raises ItemChecked for each toggled
 * item. The header click, CheckAll and UncheckAll change all items without raising it. Adding
 * items, assigning Items and focus changes raise SelectedIndexChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Quest.ServerDiscovery.UI.Properties;
using Quest.Toad.Controls;

namespace Quest.ServerDiscovery.UI
{
	public partial class CheckedListWithMultiSelection : BaseUserControl
	{
		/// <summary>
		/// Not null after construction, because the Items setter swaps a null list for an empty
		/// one.
		/// </summary>
		private List<Item> m_items;

		public event EventHandler<ItemCheckedCustomEventArgs> ItemChecked;
		public event EventHandler SelectedIndexChanged;

		public CheckedListWithMultiSelection()
		{
			InitializeComponent();
			m_items = new List<Item>();
			// Focus moves made by the grid are passed on as SelectedIndexChanged.
			m_gridView.FocusedRowChanged += focucedRowChanged;
		}
		public string ColumnTitle
		{
			get
			{
				return valueColumn.Caption;
			}
			set
			{
				valueColumn.Caption = value;
			}
		}
		public int SelectedIndex
		{
			get
			{
				// Only the first entry of the selected row handles is returned, and -1 means
				// nothing is selected.
				int[] selected = m_gridView.GetSelectedRows();
				if (selected.Length > 0)
					return selected[0];
				else
					return -1;
			}
			set
			{
				// Negative values, including -1, are ignored, so setting -1 does not clear the
				// selection.
				if (value >= 0)
					m_gridView.SelectRow(value);
			}
		}
		[Browsable(false)]
		public List<Item> SelectedItems
		{
			get
			{
				// One entry is built per selected row handle, in the order the grid returns them.
				int[] selected = m_gridView.GetSelectedRows();
				List<Item> selectedItems = new List<Item>(selected.Length);
				foreach (int i in selected)
				{
					selectedItems.Add(m_gridView.GetRow(i) as Item);
				}
				return selectedItems;
			}
		}
		public void MakeRowVisible(int rowIndex)
		{
			m_gridView.MakeRowVisible(rowIndex, false);
		}

		/// <summary>
		/// Gets collection of items from component
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public List<Item> Items
		{
			get
			{
				return
					!ReferenceEquals(m_items, null)
						? m_items
						: new List<Item>();
			}
			set
			{
				// A null list becomes an empty one. Otherwise the caller's own list is stored and
				// sorted in place, so the caller sees its order change.
				m_items = ReferenceEquals(value, null)
									? new List<Item>()
									: value;
				m_items.Sort();
				m_gridControl.DataSource = m_items;
				m_gridControl.RefreshDataSource();
				// Raised on every assignment, whether or not the selection changed.
				onSelectedIndexChanged();
			}
		}

		private void m_gridControl_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;

			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = m_gridView.CalcHitInfo(e.Location);
			// Only a left click inside a row on the check box column toggles, and it toggles only
			// the row under the pointer, not the whole selection.
			if (gridHitInfo.InRow && gridHitInfo.Column == checkedColumn)
			{
				Item item = m_gridView.GetRow(gridHitInfo.RowHandle) as Item;
				checkItem(item);
			}
		}
		public void CheckAll()
		{
			// Each item is set without raising ItemChecked, and the grid is refreshed once at the
			// end.
			foreach (Item item in Items)
			{
				item.Checked = true;
			}
			m_gridControl.RefreshDataSource();
		}
		public void UncheckAll()
		{
			foreach (Item item in Items)
			{
				item.Checked = false;
			}
			m_gridControl.RefreshDataSource();
		}
		public void RefreshData()
		{
			m_gridControl.RefreshDataSource();
		}
		public void ClearSelection()
		{
			m_gridView.ClearSelection();
		}
		/// <returns>index if found, else -1</returns>
		public int FindStringStartsWith(string stringToFind)
		{
			// Both the search text and the item text are upper-cased, so the match ignores case.
			stringToFind = stringToFind.ToUpper();
			// An empty search string matches the first item, since every string starts with the
			// empty string.
			foreach (Item item in m_items)
			{
				if (item.Value.ToString().ToUpper().StartsWith(stringToFind))
					return m_items.IndexOf(item);
			}
			return -1;
		}
		// return index if found else -1
		public int FindString(string stringToFind)
		{
			// The comparison is exact and case-sensitive on the Value text, unlike
			// FindStringStartsWith.
			foreach (Item item in m_items)
				if (string.Equals(item.Value.ToString(), stringToFind))
					return m_items.IndexOf(item);
			return -1;
		}
		public void MakeItemVisible(int index)
		{
			m_gridView.MakeRowVisible(index, false);
			// Moving focus also fires FocusedRowChanged, and so SelectedIndexChanged, when the
			// focused row differs.
			m_gridView.FocusedRowHandle = index;
		}
		private void m_gridControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			OnKeyPress(e);
		}
		private void m_gridControl_KeyUp(object sender, KeyEventArgs e)
		{
			// Space toggles each selected row on its own, so in a mix of checked and unchecked
			// rows each one flips, and ItemChecked is raised once per row. The key is then passed
			// on through OnKeyUp.
			if (e.KeyCode == Keys.Space)
			{
				foreach (int i in m_gridView.GetSelectedRows())
				{
					Item item = m_gridView.GetRow(i) as Item;
					checkItem(item);
				}
			}
			OnKeyUp(e);
		}
		private void checkItem(Item item)
		{
			// GetRow with "as Item" gives null when the row is not an Item, so null is skipped.
			if (item != null)
			{
				item.Checked = !item.Checked;
				// The event fires after the new state is set, so handlers read the updated Checked
				// value.
				onItemChecked(item);
				m_gridControl.RefreshDataSource();
			}
		}
		private void focucedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			onSelectedIndexChanged();
		}
		public void AddItem(Item item)
		{
			// Item does not override Equals, so Contains compares references, and a different Item
			// with the same Value is still added.
			if (!m_items.Contains(item))
			{
				m_items.Add(item);
				m_items.Sort();
				m_gridControl.RefreshDataSource();
				onSelectedIndexChanged();
			}
		}
		public void AddItems(List<Item> items)
		{
			// No duplicate check is made here, unlike AddItem.
			m_items.AddRange(items);
			m_items.Sort();
			m_gridControl.RefreshDataSource();
			onSelectedIndexChanged();
		}

		private void onItemChecked(Item item)
		{
			if (ItemChecked != null)
			{
				ItemChecked(this, new ItemCheckedCustomEventArgs(item));
			}
		}
		private void onSelectedIndexChanged()
		{
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(this, new EventArgs());
		}

		private void m_gridView_MouseDown(object sender, MouseEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = m_gridView.CalcHitInfo(e.X, e.Y);
			// A click on the check box column header toggles all items. If any item is checked,
			// all are unchecked, and only when none is checked are all checked. For example, three
			// items with one checked all become unchecked. ItemChecked is not raised.
			if (gridHitInfo.InColumn && gridHitInfo.InColumnPanel && gridHitInfo.Column == checkedColumn)
			{
				bool check = true;
				foreach (Item item in m_items)
				{
					if (item.Checked)
					{
						check = false;
						break;
					}
				}
				foreach (Item item in m_items)
				{
					item.Checked = check;
				}
				m_gridView.RefreshData();
			}
		}
		#region Additional Classes
		/// <summary>
		/// Carries the single item whose Checked state was just toggled.
		/// </summary>
		public class ItemCheckedCustomEventArgs : EventArgs
		{
			public ItemCheckedCustomEventArgs(Item item)
			{
				this.Item = item;
			}
			public Item Item
			{
				get;
				private set;
			}
		}
		#endregion
	}

	/// <summary>
	/// Tiny item that holds a bool that depicts checkbox state and an object 
	/// that implements ToString to be drawn in the List Component.
	/// </summary>
	public class Item : IComparable
	{
		public bool Checked { get; set; }
		public object Value { get; set; }

		/// <summary>
		/// Items are ordered by comparing the ToString text of their Values with String.CompareTo,
		/// which is culture-sensitive. Any object that is not an Item compares as equal.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj is Item)
			{
				Item i = obj as Item;
				return Value.ToString().CompareTo(i.Value.ToString());
			}
			else
			{
				return 0;
			}
		}
	}
}
