// Stand-in for the DevExpress grid view: sorting, grouping, find filter, unbound columns,
// focus, selection and row handles (data rows 0..n-1 in view order, group rows negative).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraExport;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        /// <summary>
        /// Changed, which the view sets to RefreshData, runs only from Add(column, order) and
        /// AddRange. Insert, RemoveAt, RemoveRange, Clear, the item setter and the one-argument Add
        /// leave the rows as they were until RefreshData or EndUpdate, so GroupBy, Ungroup and
        /// ToggleSort call RefreshData themselves. DevExpress re-sorts on any change to its sort
        /// info.
        /// </summary>
        internal Action Changed = () => { };
        public void Add(GridColumn column, ColumnSortOrder order) { Add(new GridColumnSortInfo(column, order)); Changed(); }
        public new void AddRange(IEnumerable<GridColumnSortInfo> items) { base.AddRange(items); Changed(); }
    }

    internal class DisplayRow
    {
        public int Handle;
        public int ListIndex = -1;
        public int Level;
        public string GroupText;
        public bool IsGroup { get { return Handle < 0; } }
    }

    public class GridView : BaseView
    {
        private GridControl m_grid;
        private IList m_source = new object[0];
        private List<int> m_rows = new List<int>();
        internal List<DisplayRow> Display = new List<DisplayRow>();
        private int m_focused = GridControl.InvalidRowHandle;
        private readonly SortedSet<int> m_selected = new SortedSet<int>();
        private readonly Dictionary<long, object> m_unbound = new Dictionary<long, object>();
        private int m_updateCount;
        private bool m_building;
        private string m_findText = string.Empty;
        private bool m_findPanelVisible;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo.Changed = RefreshData;
            OptionsView.Changed = () => { if (m_grid != null) m_grid.ViewOptionsChanged(); };
        }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        /// <summary>
        /// GroupCount can be set in this stub and counts the leading SortInfo entries that group.
        /// Setting it rebuilds nothing until RefreshData runs. In DevExpress it is read-only, and
        /// columns are grouped through their GroupIndex.
        /// </summary>
        public int GroupCount { get; set; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public int RowHeight { get; set; } = -1;
        public ImageCollection Images { get; set; }

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CustomColumnSortEventHandler CustomColumnGroup;
        public event RowCellClickEventHandler RowCellClick;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event MouseEventHandler MouseDown;

        public GridControl GridControl
        {
            get { return m_grid; }
            set { m_grid = value; if (value != null && value.MainView != this) value.MainView = this; }
        }

        #region data

        internal void SetDataSource(object source)
        {
            IList list = source as IList;
            if (list == null && source is IEnumerable) list = ((IEnumerable)source).Cast<object>().ToList();
            m_source = list ?? new object[0];
            m_unbound.Clear();
            m_selected.Clear();
            int prev = m_focused;
            m_focused = GridControl.InvalidRowHandle;
            build();
            if (Display.Count > 0) m_focused = Display[0].Handle;
            if (m_focused >= 0 && OptionsSelection.MultiSelect) m_selected.Add(m_focused);
            raiseFocusChanged(prev);
            changed();
        }

        public int DataRowCount { get { return m_rows.Count; } }
        public int RowCount { get { return Display.Count; } }
        public bool IsDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < (m_building ? m_source.Count : m_rows.Count); }
        public bool IsGroupRow(int rowHandle) { return Display.Any(r => r.IsGroup && r.Handle == rowHandle); }
        public object GetRow(int rowHandle) { return rowHandle >= 0 && rowHandle < m_rows.Count ? m_source[m_rows[rowHandle]] : null; }
        public object GetFocusedRow() { return GetRow(m_focused); }
        public int GetDataSourceRowIndex(int rowHandle) { return rowHandle >= 0 && rowHandle < m_rows.Count ? m_rows[rowHandle] : -1; }

        public void RefreshData()
        {
            if (m_updateCount > 0) return;
            m_unbound.Clear();
            int prev = m_focused;
            build();
            if (!isValidHandle(m_focused))
                m_focused = m_rows.Count > 0 ? Math.Min(Math.Max(prev, 0), m_rows.Count - 1) : Display.Count > 0 ? Display[0].Handle : GridControl.InvalidRowHandle;
            m_selected.RemoveWhere(h => h >= m_rows.Count);
            raiseFocusChanged(prev);
            changed();
        }

        public void BeginUpdate() { m_updateCount++; }

        public void EndUpdate()
        {
            if (m_updateCount > 0 && --m_updateCount == 0) RefreshData();
        }

        /// <summary>The value of a cell by list index: its property path, or CustomUnboundColumnData for unbound columns.</summary>
        public object GetListSourceRowCellValue(int listIndex, GridColumn column)
        {
            object row = m_source[listIndex];
            if (column.UnboundType == UnboundColumnType.Bound)
            {
                object value = row;
                foreach (string part in column.FieldName.Split('.'))
                {
                    if (value == null) return null;
                    PropertyDescriptor p = TypeDescriptor.GetProperties(value)[part];
                    if (p == null) return null;
                    value = p.GetValue(value);
                }
                return value;
            }
            long key = ((long)Columns.IndexOf(column) << 32) | (uint)listIndex;
            object cached;
            if (m_unbound.TryGetValue(key, out cached)) return cached;
            var e = new CustomColumnDataEventArgs(column, listIndex, row);
            if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, e);
            m_unbound[key] = e.Value;
            return e.Value;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return rowHandle >= 0 && rowHandle < m_rows.Count ? GetListSourceRowCellValue(m_rows[rowHandle], column) : null;
        }

        /// <summary>The text a cell shows: the image combo item's description, else the value's text.</summary>
        public string GetDisplayText(object value, GridColumn column)
        {
            var combo = column.ColumnEdit as RepositoryItemImageComboBox;
            if (combo != null)
            {
                ImageComboBoxItem item = combo.FindItem(value);
                return item == null ? string.Empty : item.Description;
            }
            if (value == null) return string.Empty;
            if (value is bool) return (bool)value ? "Checked" : "Unchecked";
            // No column display format is applied here, so a value shows as its plain
            // current-culture text. In DevExpress, GridColumn.DisplayFormat shapes that text.
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return GetDisplayText(GetRowCellValue(rowHandle, column), column);
        }

        private int compare(GridColumn column, int a, int b, ColumnSortOrder order, bool grouping)
        {
            object v1 = GetListSourceRowCellValue(a, column), v2 = GetListSourceRowCellValue(b, column);
            int result;
            if (column.SortMode == ColumnSortMode.Custom)
            {
                var e = new CustomColumnSortEventArgs(column, v1, v2, order);
                CustomColumnSortEventHandler handler = grouping ? CustomColumnGroup : CustomColumnSort;
                if (handler != null) handler(this, e);
                if (e.Handled) return order == ColumnSortOrder.Descending ? -e.Result : e.Result;
            }
            if (column.SortMode == ColumnSortMode.DisplayText)
                result = string.Compare(GetDisplayText(v1, column), GetDisplayText(v2, column), StringComparison.CurrentCultureIgnoreCase);
            else if (v1 == null || v2 == null)
                result = v1 == null ? (v2 == null ? 0 : -1) : 1;
            else if (v1 is IComparable && v1.GetType() == v2.GetType())
                result = ((IComparable)v1).CompareTo(v2);
            else
                result = string.Compare(v1.ToString(), v2.ToString(), StringComparison.CurrentCultureIgnoreCase);
            return order == ColumnSortOrder.Descending ? -result : result;
        }

        private string groupValueText(GridColumn column, int listIndex)
        {
            object value = GetListSourceRowCellValue(listIndex, column);
            // Only past dates get their own ranges in this stub. A later date in the current month
            // falls into Earlier this Month, a later date in the current year into Earlier this
            // Year, and a date in a later year into Older. DevExpress also has ranges ahead of
            // today, such as Tomorrow and Next Week.
            if (column.GroupInterval == ColumnGroupInterval.DateRange && value is DateTime)
            {
                DateTime date = ((DateTime)value).Date, today = DateTime.Today;
                int days = (today - date).Days;
                DateTime weekStart = today.AddDays(-(int)today.DayOfWeek);
                if (days == 0) return "Today";
                if (days == 1) return "Yesterday";
                if (date >= weekStart && date < today) return "Earlier this Week";
                if (date >= weekStart.AddDays(-7) && date < weekStart) return "Last Week";
                if (date.Year == today.Year && date.Month == today.Month) return "Earlier this Month";
                if (date.Year == today.Year) return "Earlier this Year";
                return "Older";
            }
            // Month and year intervals give the whole short date here, so each day forms its own
            // group, where DevExpress groups those by month or by year. An alphabetical interval
            // groups by the whole display text rather than by its first letter.
            if (value is DateTime && column.GroupInterval != ColumnGroupInterval.Value) return ((DateTime)value).ToShortDateString();
            return GetDisplayText(value, column);
        }

        private void build()
        {
            m_building = true;
            try
            {
                var indexes = Enumerable.Range(0, m_source.Count).ToList();
                List<GridColumn> visible = VisibleColumns;
                // The whole find text is matched as one case-insensitive substring of any visible
                // cell's text. The DevExpress find panel splits the text into words at spaces.
                if (m_findText.Length > 0)
                    indexes = indexes.Where(i => visible.Any(c => GetDisplayText(GetListSourceRowCellValue(i, c), c).IndexOf(m_findText, StringComparison.CurrentCultureIgnoreCase) >= 0)).ToList();
                List<GridColumnSortInfo> sorts = SortInfo.Where(s => s.Column.View == this).ToList();
                int groupCount = Math.Min(GroupCount, sorts.Count);
                indexes.Sort((a, b) =>
                {
                    for (int s = 0; s < sorts.Count; s++)
                    {
                        int r = compare(sorts[s].Column, a, b, sorts[s].SortOrder, s < groupCount);
                        if (r != 0) return r;
                    }
                    return a.CompareTo(b);
                });
                m_rows = indexes;
                Display = new List<DisplayRow>();
                int groupHandle = -1;
                var keys = indexes.Select(i => Enumerable.Range(0, groupCount).Select(k => groupValueText(sorts[k].Column, i)).ToArray()).ToList();
                for (int r = 0; r < indexes.Count; r++)
                {
                    int first = 0;
                    while (r > 0 && first < groupCount && keys[r][first] == keys[r - 1][first]) first++;
                    for (int k = first; k < groupCount; k++)
                    {
                        int count = 0;
                        for (int q = r; q < indexes.Count && Enumerable.Range(0, k + 1).All(m => keys[q][m] == keys[r][m]); q++) count++;
                        // Only Count items that have a DisplayFormat add text to a group row here.
                        // DevExpress also computes Sum, Min, Max and Average group summaries.
                        string summary = string.Join(" ", GroupSummary.Where(s => s.SummaryType == SummaryItemType.Count && !string.IsNullOrEmpty(s.DisplayFormat)).Select(s => string.Format(s.DisplayFormat, count)));
                        Display.Add(new DisplayRow { Handle = groupHandle--, Level = k, GroupText = sorts[k].Column.Caption + ": " + keys[r][k] + (summary.Length > 0 ? " " + summary : string.Empty) });
                    }
                    Display.Add(new DisplayRow { Handle = r, ListIndex = indexes[r], Level = groupCount });
                }
            }
            finally
            {
                m_building = false;
            }
        }

        #endregion

        #region columns

        public List<GridColumn> VisibleColumns
        {
            get { return Columns.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList(); }
        }

        internal void SetVisibleIndex(GridColumn column, int index)
        {
            List<GridColumn> visible = VisibleColumns;
            visible.Remove(column);
            if (index >= 0) visible.Insert(Math.Min(index, visible.Count), column);
            else column.SetVisibleIndexField(-1);
            for (int i = 0; i < visible.Count; i++) visible[i].SetVisibleIndexField(i);
            LayoutChanged();
        }

        internal void LayoutChanged()
        {
            if (m_grid != null && m_updateCount == 0) m_grid.LayoutView();
        }

        public void BestFitColumns()
        {
            foreach (GridColumn column in VisibleColumns) BestFitColumn(column);
        }

        internal void BestFitColumn(GridColumn column)
        {
            if (column.OptionsColumn.FixedWidth) return;
            Font font = m_grid != null ? m_grid.Font : Control.DefaultFont;
            int width = column.OptionsColumn.ShowCaption ? TextRenderer.MeasureText(column.Caption, font).Width + 20 : 20;
            for (int h = 0; h < m_rows.Count; h++)
                width = Math.Max(width, TextRenderer.MeasureText(GetRowCellDisplayText(h, column), font).Width + 12);
            column.Width = width;
        }

        #endregion

        #region focus and selection

        private bool isValidHandle(int handle)
        {
            return Display.Any(r => r.Handle == handle);
        }

        public int FocusedRowHandle
        {
            get { return m_focused; }
            set
            {
                if (value == m_focused || !isValidHandle(value)) return;
                int prev = m_focused;
                m_focused = value;
                if (!OptionsSelection.MultiSelect || m_selected.Count <= 1)
                {
                    m_selected.Clear();
                    if (value >= 0) m_selected.Add(value);
                }
                raiseFocusChanged(prev);
                if (m_grid != null) { m_grid.MakeVisible(value); m_grid.Redraw(); }
            }
        }

        private void raiseFocusChanged(int prev)
        {
            if (prev != m_focused && FocusedRowChanged != null)
                FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, m_focused));
        }

        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect) return m_focused >= 0 ? new[] { m_focused } : new int[0];
            return m_selected.ToArray();
        }

        public bool IsRowSelected(int rowHandle)
        {
            return OptionsSelection.MultiSelect ? m_selected.Contains(rowHandle) : rowHandle == m_focused;
        }

        public void SelectRow(int rowHandle)
        {
            if (IsDataRow(rowHandle)) { m_selected.Add(rowHandle); Redraw(); }
        }

        public void UnselectRow(int rowHandle)
        {
            m_selected.Remove(rowHandle);
            Redraw();
        }

        public void ClearSelection()
        {
            m_selected.Clear();
            Redraw();
        }

        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            if (m_grid != null) m_grid.MakeVisible(rowHandle);
        }

        internal void Redraw()
        {
            if (m_grid != null) m_grid.Redraw();
        }

        private void changed()
        {
            if (m_grid != null) m_grid.LayoutView();
        }

        #endregion

        #region find panel

        public bool IsFindPanelVisible { get { return m_findPanelVisible; } }

        public void ShowFindPanel()
        {
            if (!OptionsFind.AllowFindPanel) return;
            m_findPanelVisible = true;
            if (m_grid != null) m_grid.ViewOptionsChanged();
        }

        public void HideFindPanel()
        {
            m_findPanelVisible = false;
            FindFilterText = string.Empty;
            if (m_grid != null) m_grid.ViewOptionsChanged();
        }

        /// <summary>Rows whose visible cells hold this text are shown; empty shows all.</summary>
        public string FindFilterText
        {
            get { return m_findText; }
            set { m_findText = value ?? string.Empty; RefreshData(); }
        }

        #endregion

        #region grouping by the user

        /// <summary>Groups the rows by a column, as dropping its header on the group panel does.</summary>
        public void GroupBy(GridColumn column)
        {
            if (!OptionsCustomization.AllowGroup || column.OptionsColumn.AllowGroup == DefaultBoolean.False) return;
            int index = SortInfo.FindIndex(s => s.Column == column);
            if (index >= 0 && index < GroupCount) return;
            ColumnSortOrder order = index >= 0 ? SortInfo[index].SortOrder : ColumnSortOrder.Ascending;
            if (index >= 0) SortInfo.RemoveAt(index);
            SortInfo.Insert(Math.Min(GroupCount, SortInfo.Count), new GridColumnSortInfo(column, order));
            GroupCount++;
            RefreshData();
        }

        public void Ungroup(GridColumn column)
        {
            int index = SortInfo.FindIndex(s => s.Column == column);
            if (index < 0 || index >= GroupCount) return;
            SortInfo.RemoveAt(index);
            GroupCount--;
            RefreshData();
        }

        public List<GridColumn> GroupedColumns
        {
            get { return SortInfo.Take(GroupCount).Select(s => s.Column).ToList(); }
        }

        /// <summary>Sorts by a column alone, or turns its order round, as a header click does.</summary>
        public void ToggleSort(GridColumn column)
        {
            if (!OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            int index = SortInfo.FindIndex(s => s.Column == column);
            ColumnSortOrder order = index >= 0 && SortInfo[index].SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            SortInfo.RemoveRange(GroupCount, SortInfo.Count - GroupCount);
            if (index >= 0 && index < GroupCount) SortInfo[index].SortOrder = order;
            else SortInfo.Add(new GridColumnSortInfo(column, order));
            RefreshData();
        }

        #endregion

        #region events raised by the control

        internal void OnCustomDrawCell(RowCellCustomDrawEventArgs e) { if (CustomDrawCell != null) CustomDrawCell(this, e); }
        internal void OnCustomDrawGroupRow(RowObjectCustomDrawEventArgs e) { if (CustomDrawGroupRow != null) CustomDrawGroupRow(this, e); }
        internal void OnCustomDrawColumnHeader(ColumnHeaderCustomDrawEventArgs e) { if (CustomDrawColumnHeader != null) CustomDrawColumnHeader(this, e); }
        internal void OnRowCellClick(RowCellClickEventArgs e) { if (RowCellClick != null) RowCellClick(this, e); }
        internal void OnMouseDown(MouseEventArgs e) { if (MouseDown != null) MouseDown(this, e); }

        #endregion

        public GridHitInfo CalcHitInfo(Point point) { return m_grid == null ? new GridHitInfo() : m_grid.CalcHitInfo(point); }
        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }
        public object GetViewInfo() { return m_grid == null ? new GridViewInfo() : m_grid.GetViewInfo(); }

        public BaseExportLink CreateExportLink(IExportProvider provider)
        {
            return new BaseExportLink(this, provider);
        }

        /// <summary>The visible columns' captions and each shown data row's texts, for exports.</summary>
        internal List<string[]> ExportRows(out string[] captions)
        {
            List<GridColumn> columns = VisibleColumns;
            captions = columns.Select(c => c.Caption).ToArray();
            var rows = new List<string[]>();
            for (int h = 0; h < m_rows.Count; h++)
            {
                int handle = h;
                rows.Add(columns.Select(c => GetRowCellDisplayText(handle, c)).ToArray());
            }
            return rows;
        }
    }
}
