// Stand-in for the DevExpress grid: columns, options and event types.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum ColumnFilterMode { Value, DisplayText }
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }

    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// The showInColumn argument is ignored here. In DevExpress, that column becomes the item's
        /// ShowInGroupColumnFooter, which places the summary under that column in the group footer.
        /// </summary>
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInColumn, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }
    }

    public class NavigatorButton { public bool Visible { get; set; } = true; }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
    }

    public class ControlNavigator { public NavigatorButtons Buttons { get; } = new NavigatorButtons(); }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    public class OptionsColumnFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
        public bool AllowFilter { get; set; } = true;
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    /// <summary>A column: bound to FieldName (a property path) or, with an UnboundType, filled by the view's CustomUnboundColumnData.</summary>
    public class GridColumn : Component
    {
        private int m_visibleIndex = -1;
        private int m_width = 75;
        internal GridView View;

        public string Caption { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;
        public string Name { get; set; }
        public string ToolTip { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public ColumnSortMode SortMode { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public ColumnGroupInterval GroupInterval { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public StringAlignment ImageAlignment { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int MinWidth { get; set; } = 20;
        public int Width { get { return Math.Max(m_width, MinWidth); } set { m_width = value; if (View != null) View.LayoutChanged(); } }

        public bool Visible
        {
            get { return m_visibleIndex >= 0; }
            set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; }
        }

        /// <summary>The place among the visible columns; -1 hides the column. Setting it moves the others along.</summary>
        public int VisibleIndex
        {
            get { return m_visibleIndex; }
            set
            {
                if (View == null) { m_visibleIndex = value; return; }
                View.SetVisibleIndex(this, value);
            }
        }

        internal void SetVisibleIndexField(int index) { m_visibleIndex = index; }

        /// <summary>Sizes the column to its widest text.</summary>
        public void BestFit()
        {
            if (View != null) View.BestFitColumn(this);
        }

        public override string ToString() { return Caption; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly GridView m_view;
        internal GridColumnCollection(GridView view) { m_view = view; }

        public new void Add(GridColumn column)
        {
            base.Add(column);
            column.View = m_view;
            int index = column.VisibleIndex;
            column.SetVisibleIndexField(-1);
            if (index >= 0) m_view.SetVisibleIndex(column, index);
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns) Add(column);
        }

        public new bool Remove(GridColumn column)
        {
            column.VisibleIndex = -1;
            column.View = null;
            return base.Remove(column);
        }

        public GridColumn ColumnByFieldName(string fieldName) { return Find(c => c.FieldName == fieldName); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prev, int focused) { PrevFocusedRowHandle = prev; FocusedRowHandle = focused; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row) { Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; IsGetData = true; }
        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Row { get; private set; }
        public bool IsGetData { get; private set; }
        /// <summary>
        /// The constructor always sets IsGetData, so IsSetData is always false in this stub. In
        /// DevExpress, CustomUnboundColumnData is also raised with IsSetData true when an edited
        /// value is posted back to an unbound column.
        /// </summary>
        public bool IsSetData { get { return !IsGetData; } }
        public object Value { get; set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        internal CustomColumnSortEventArgs(GridColumn column, object value1, object value2, ColumnSortOrder order) { Column = column; Value1 = value1; Value2 = value2; SortOrder = order; }
        public GridColumn Column { get; private set; }
        public object Value1 { get; private set; }
        public object Value2 { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class CustomDrawEventArgs : EventArgs
    {
        internal CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }

    public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        internal RowObjectCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, ObjectInfoArgs info) : base(cache, bounds, appearance) { RowHandle = rowHandle; Info = info; }
        public int RowHandle { get; private set; }
        public ObjectInfoArgs Info { get; private set; }
    }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        internal RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
            : base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        /// <summary>
        /// BeginInit here is empty, and EndInit does nothing unless overridden, so nothing is
        /// deferred between the two calls. In DevExpress, the pair brackets initialization and
        /// holds back layout updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public virtual void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum GroupDrawMode { Default, Standard, Office2003, Office }

    public class GridOptionsView
    {
        /// <summary>
        /// Only the ShowGroupPanel and ColumnAutoWidth setters call this callback. Setting any
        /// other option in this class does not notify the view, unlike DevExpress, where changing a
        /// view option refreshes the grid.
        /// </summary>
        internal Action Changed = () => { };
        private bool m_showGroupPanel = true, m_columnAutoWidth = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowGroupPanel { get { return m_showGroupPanel; } set { m_showGroupPanel = value; Changed(); } }
        public bool ColumnAutoWidth { get { return m_columnAutoWidth; } set { m_columnAutoWidth = value; Changed(); } }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public GroupDrawMode GroupDrawMode { get; set; }
    }

    public class GridOptionsBehavior { public bool Editable { get; set; } = true; public bool AutoExpandAllGroups { get; set; } }
    public class GridOptionsDetail { public bool EnableMasterViewMode { get; set; } = true; public bool ShowDetailTabs { get; set; } = true; public bool SmartDetailExpand { get; set; } = true; }
    public class GridOptionsFind { public bool AllowFindPanel { get; set; } = true; }
    public class GridOptionsNavigation { public bool UseTabKey { get; set; } = true; }
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
    }
    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class RowCellClickEventArgs : MouseEventArgs
    {
        internal RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        internal ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, GridColumn column, ObjectPainter painter, ObjectInfoArgs info)
            : base(cache, bounds, appearance) { Column = column; Painter = painter; Info = info; }
        public GridColumn Column { get; private set; }
        public ObjectPainter Painter { get; private set; }
        public ObjectInfoArgs Info { get; private set; }
    }

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    using DevExpress.XtraGrid.Views.Base;

    public class GridGroupRowInfo : ObjectInfoArgs
    {
        public string GroupText { get; set; }
        public int RowHandle { get; set; }
    }

    public class GridColumnInfoArgs : ObjectInfoArgs
    {
        public GridColumn Column { get; set; }
        public string Caption { get; set; }
    }

    public class GridColumnsInfo : List<GridColumnInfoArgs>
    {
        public GridColumnInfoArgs LastColumnInfo { get { return Count == 0 ? new GridColumnInfoArgs() : this[Count - 1]; } }
    }

    public class GridViewRects
    {
        public Rectangle ColumnPanel { get; set; }
        public Rectangle Rows { get; set; }
    }

    public class GridViewInfo
    {
        public GridColumnsInfo ColumnsInfo { get; } = new GridColumnsInfo();
        public GridViewRects ViewRects { get; } = new GridViewRects();
    }

    public class GridHitInfo
    {
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public bool InRow { get; set; }
        public bool InColumn { get; set; }
        public bool InColumnPanel { get; set; }
        public bool InGroupPanel { get; set; }
    }
}
