// Stand-in for the DevExpress grid control: draws its view's headers, group rows and cells,
// with a group panel, a find panel, scrolling, mouse and keys.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : Panel, System.ComponentModel.ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        private const int HeaderHeight = 22, GroupIndent = 12;
        private GridView m_view;
        private object m_dataSource;
        private readonly Panel m_groupPanel = new Panel { Dock = DockStyle.Top, Height = 30, BackColor = SystemColors.ControlDark };
        private readonly Panel m_findPanel = new Panel { Dock = DockStyle.Top, Height = 30, Visible = false };
        private readonly TextBox m_findBox = new TextBox { Location = new Point(6, 5), Width = 220 };
        private readonly Button m_findClose = new Button { Text = "Close", Location = new Point(232, 4), Size = new Size(60, 22) };
        private readonly GridCanvas m_canvas;
        private GridColumn m_dragColumn;
        private Point m_dragStart;

        public GridControl()
        {
            m_canvas = new GridCanvas(this) { Dock = DockStyle.Fill };
            m_findPanel.Controls.Add(m_findBox);
            m_findPanel.Controls.Add(m_findClose);
            m_findBox.TextChanged += (s, e) => { if (m_view != null) m_view.FindFilterText = m_findBox.Text; };
            m_findClose.Click += (s, e) => { if (m_view != null) m_view.HideFindPanel(); };
            m_groupPanel.Paint += paintGroupPanel;
            m_groupPanel.MouseClick += groupPanelClick;
            Controls.Add(m_canvas);
            Controls.Add(m_findPanel);
            Controls.Add(m_groupPanel);
            BackColor = SystemColors.Window;
        }

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        /// <summary>
        /// This stub only stores the flag and shows no navigator. DevExpress shows the embedded
        /// navigator below the rows when it is true.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }
        public ToolTipController ToolTipController { get; set; }
        /// <summary>
        /// BeginInit does nothing in this stub. DevExpress suspends layout and updates until
        /// EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { ViewOptionsChanged(); }

        public GridView MainView
        {
            get { return m_view; }
            set { m_view = value; if (value.GridControl != this) value.GridControl = this; ViewOptionsChanged(); }
        }

        public object DataSource
        {
            get { return m_dataSource; }
            set { m_dataSource = value; if (m_view != null) m_view.SetDataSource(value); }
        }

        public void RefreshDataSource()
        {
            if (m_view != null) m_view.RefreshData();
        }

        /// <summary>Writes the visible columns of the shown rows as tab-separated text, captions first.</summary>
        public void ExportToText(string file)
        {
            string[] captions;
            List<string[]> rows = m_view.ExportRows(out captions);
            var text = new StringBuilder();
            text.AppendLine(string.Join("\t", captions));
            foreach (string[] row in rows) text.AppendLine(string.Join("\t", row));
            File.WriteAllText(file, text.ToString(), Encoding.UTF8);
        }

        internal void ViewOptionsChanged()
        {
            if (m_view == null) return;
            m_groupPanel.Visible = m_view.OptionsView.ShowGroupPanel;
            m_findPanel.Visible = m_view.IsFindPanelVisible;
            if (!m_view.IsFindPanelVisible && m_findBox.Text.Length > 0) m_findBox.Text = string.Empty;
            if (m_view.IsFindPanelVisible && IsHandleCreated) m_findBox.Focus();
            LayoutView();
        }

        #region layout

        internal int RowHeightOf(DisplayRow row)
        {
            int font = Font.Height;
            if (row.IsGroup) return font + 10;
            return m_view.RowHeight > 0 ? m_view.RowHeight : font + 8;
        }

        private int headerHeight { get { return m_view != null && m_view.OptionsView.ShowColumnHeaders ? HeaderHeight : 0; } }

        /// <summary>The x and width of each visible column in content coordinates.</summary>
        internal List<KeyValuePair<GridColumn, Rectangle>> ColumnBounds()
        {
            var result = new List<KeyValuePair<GridColumn, Rectangle>>();
            if (m_view == null) return result;
            List<GridColumn> columns = m_view.VisibleColumns;
            int indent = m_view.GroupCount * GroupIndent;
            int available = Math.Max(0, m_canvas.ClientSize.Width - indent);
            int total = columns.Sum(c => c.Width), fixedTotal = columns.Where(c => c.OptionsColumn.FixedWidth).Sum(c => c.Width);
            double scale = m_view.OptionsView.ColumnAutoWidth && total - fixedTotal > 0 ? Math.Max(0.01, (double)(available - fixedTotal) / (total - fixedTotal)) : 1;
            int x = indent;
            foreach (GridColumn c in columns)
            {
                int width = c.OptionsColumn.FixedWidth ? c.Width : Math.Max(c.MinWidth, (int)(c.Width * scale));
                result.Add(new KeyValuePair<GridColumn, Rectangle>(c, new Rectangle(x, 0, width, headerHeight)));
                x += width;
            }
            return result;
        }

        internal void LayoutView()
        {
            if (m_view == null) return;
            int height = headerHeight + m_view.Display.Sum(r => RowHeightOf(r));
            List<KeyValuePair<GridColumn, Rectangle>> columns = ColumnBounds();
            int width = columns.Count == 0 ? 0 : columns[columns.Count - 1].Value.Right;
            m_canvas.AutoScrollMinSize = new Size(m_view.OptionsView.ColumnAutoWidth ? 0 : width, height);
            m_canvas.Invalidate();
            m_groupPanel.Invalidate();
        }

        internal void Redraw()
        {
            m_canvas.Invalidate();
        }

        internal int RowTop(int handle)
        {
            int y = headerHeight;
            foreach (DisplayRow row in m_view.Display)
            {
                if (row.Handle == handle) return y;
                y += RowHeightOf(row);
            }
            return -1;
        }

        internal void MakeVisible(int handle)
        {
            int top = RowTop(handle);
            if (top < 0) return;
            int scroll = -m_canvas.AutoScrollPosition.Y;
            int height = RowHeightOf(m_view.Display.First(r => r.Handle == handle));
            if (top - headerHeight < scroll) m_canvas.AutoScrollPosition = new Point(-m_canvas.AutoScrollPosition.X, top - headerHeight);
            else if (top + height > scroll + m_canvas.ClientSize.Height) m_canvas.AutoScrollPosition = new Point(-m_canvas.AutoScrollPosition.X, top + height - m_canvas.ClientSize.Height);
        }

        internal object GetViewInfo()
        {
            var info = new GridViewInfo();
            foreach (var c in ColumnBounds())
                info.ColumnsInfo.Add(new GridColumnInfoArgs { Column = c.Key, Caption = c.Key.Caption, Bounds = c.Value });
            info.ViewRects.ColumnPanel = new Rectangle(0, 0, m_canvas.ClientSize.Width, headerHeight);
            info.ViewRects.Rows = new Rectangle(0, headerHeight, m_canvas.ClientSize.Width, Math.Max(0, m_canvas.ClientSize.Height - headerHeight));
            return info;
        }

        #endregion

        #region hit test

        private Point toContent(Point gridPoint)
        {
            return new Point(gridPoint.X - m_canvas.Left - m_canvas.AutoScrollPosition.X, gridPoint.Y - m_canvas.Top - m_canvas.AutoScrollPosition.Y);
        }

        internal Point ToGrid(Point canvasPoint)
        {
            return new Point(canvasPoint.X + m_canvas.Left, canvasPoint.Y + m_canvas.Top);
        }

        internal GridHitInfo CalcHitInfo(Point gridPoint)
        {
            var hit = new GridHitInfo();
            if (m_view == null) return hit;
            if (m_groupPanel.Visible && m_groupPanel.Bounds.Contains(gridPoint)) { hit.InGroupPanel = true; return hit; }
            Point p = toContent(gridPoint);
            if (p.Y < m_canvas.AutoScrollPosition.Y * -1 + headerHeight && gridPoint.Y >= m_canvas.Top && headerHeight > 0)
            {
                hit.InColumnPanel = true;
                Point header = new Point(p.X, p.Y + m_canvas.AutoScrollPosition.Y);
                foreach (var c in ColumnBounds())
                    if (c.Value.Contains(header)) { hit.InColumn = true; hit.Column = c.Key; }
                return hit;
            }
            int y = headerHeight;
            foreach (DisplayRow row in m_view.Display)
            {
                int h = RowHeightOf(row);
                if (p.Y >= y && p.Y < y + h)
                {
                    hit.InRow = true;
                    hit.RowHandle = row.Handle;
                    foreach (var c in ColumnBounds())
                        if (p.X >= c.Value.Left && p.X < c.Value.Right) hit.Column = c.Key;
                    break;
                }
                y += h;
            }
            return hit;
        }

        #endregion

        #region mouse and keys (from the canvas)

        internal void CanvasMouseDown(MouseEventArgs e)
        {
            Focus();
            var gridArgs = new MouseEventArgs(e.Button, e.Clicks, ToGrid(e.Location).X, ToGrid(e.Location).Y, e.Delta);
            m_view.OnMouseDown(gridArgs);
            GridHitInfo hit = CalcHitInfo(gridArgs.Location);
            if (hit.InColumn && e.Button == MouseButtons.Left)
            {
                m_dragColumn = hit.Column;
                m_dragStart = gridArgs.Location;
                return;
            }
            if (!hit.InRow) return;
            if (e.Button == MouseButtons.Left && hit.RowHandle >= 0 && m_view.OptionsSelection.MultiSelect)
            {
                if ((ModifierKeys & Keys.Control) != 0)
                {
                    if (m_view.IsRowSelected(hit.RowHandle)) m_view.UnselectRow(hit.RowHandle); else m_view.SelectRow(hit.RowHandle);
                }
                else if ((ModifierKeys & Keys.Shift) != 0 && m_view.FocusedRowHandle >= 0)
                {
                    for (int h = Math.Min(hit.RowHandle, m_view.FocusedRowHandle); h <= Math.Max(hit.RowHandle, m_view.FocusedRowHandle); h++) m_view.SelectRow(h);
                }
                else
                {
                    m_view.ClearSelection();
                    m_view.SelectRow(hit.RowHandle);
                }
            }
            m_view.FocusedRowHandle = hit.RowHandle;
            if (hit.RowHandle >= 0 && hit.Column != null)
                m_view.OnRowCellClick(new RowCellClickEventArgs(gridArgs, hit.RowHandle, hit.Column));
            Redraw();
        }

        /// <summary>
        /// In this stub a header drag only groups, or sorts when the mouse moved under 4 pixels.
        /// DevExpress also reorders and resizes columns by dragging headers.
        /// </summary>
        internal void CanvasMouseUp(MouseEventArgs e)
        {
            GridColumn column = m_dragColumn;
            m_dragColumn = null;
            if (column == null) return;
            Point p = ToGrid(e.Location);
            if (m_groupPanel.Visible && p.Y < m_canvas.Top && m_groupPanel.Bounds.Contains(p))
                m_view.GroupBy(column);
            else if (Math.Abs(p.X - m_dragStart.X) < 4 && Math.Abs(p.Y - m_dragStart.Y) < 4)
                m_view.ToggleSort(column);
        }

        internal void CanvasMouseMove(MouseEventArgs e)
        {
            if (ToolTipController != null) ToolTipController.ProcessMouseMove(this, ToGrid(e.Location));
        }

        internal void CanvasMouseClick(MouseEventArgs e) { OnMouseClick(new MouseEventArgs(e.Button, e.Clicks, ToGrid(e.Location).X, ToGrid(e.Location).Y, e.Delta)); }
        internal void CanvasMouseDoubleClick(MouseEventArgs e) { OnMouseDoubleClick(new MouseEventArgs(e.Button, e.Clicks, ToGrid(e.Location).X, ToGrid(e.Location).Y, e.Delta)); }
        internal void CanvasKeyPress(KeyPressEventArgs e) { OnKeyPress(e); }
        internal void CanvasKeyUp(KeyEventArgs e) { OnKeyUp(e); }

        internal void CanvasKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
            List<DisplayRow> rows = m_view.Display;
            int index = rows.FindIndex(r => r.Handle == m_view.FocusedRowHandle);
            // Only Up, Down, Home and End move the focus in this stub. DevExpress also moves it a
            // page at a time with Page Up and Page Down.
            int target = e.KeyCode == Keys.Down ? index + 1 : e.KeyCode == Keys.Up ? index - 1 : e.KeyCode == Keys.Home ? 0 : e.KeyCode == Keys.End ? rows.Count - 1 : -2;
            if (target < 0 || target >= rows.Count || target == index) return;
            if (m_view.OptionsSelection.MultiSelect && rows[target].Handle >= 0)
            {
                if ((e.Modifiers & Keys.Shift) == 0) m_view.ClearSelection();
                m_view.SelectRow(rows[target].Handle);
            }
            m_view.FocusedRowHandle = rows[target].Handle;
            e.Handled = true;
        }

        private void paintGroupPanel(object sender, PaintEventArgs e)
        {
            if (m_view == null) return;
            List<GridColumn> grouped = m_view.GroupedColumns;
            if (grouped.Count == 0)
            {
                TextRenderer.DrawText(e.Graphics, "Drag a column header here to group by that column", Font, new Point(8, 8), SystemColors.ControlLightLight);
                return;
            }
            int x = 6;
            foreach (GridColumn c in grouped)
            {
                Size size = TextRenderer.MeasureText(c.Caption, Font);
                var box = new Rectangle(x, 4, size.Width + 12, 22);
                e.Graphics.FillRectangle(SystemBrushes.Control, box);
                e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, box);
                TextRenderer.DrawText(e.Graphics, c.Caption, Font, box, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                x = box.Right + 6;
            }
        }

        /// <summary>A click on a grouped column's box in the group panel ungroups it.</summary>
        private void groupPanelClick(object sender, MouseEventArgs e)
        {
            // In DevExpress a click on a grouped column's box changes its sort order, and dragging
            // the box out ungroups it. In this stub the click ungroups.
            int x = 6;
            foreach (GridColumn c in m_view.GroupedColumns)
            {
                int width = TextRenderer.MeasureText(c.Caption, Font).Width + 12;
                if (e.X >= x && e.X < x + width) { m_view.Ungroup(c); m_groupPanel.Invalidate(); return; }
                x += width + 6;
            }
        }

        #endregion

        #region painting

        private class HeaderPainter : ObjectPainter
        {
            private readonly Font m_font;
            public HeaderPainter(Font font) { m_font = font; }
            public override void DrawObject(ObjectInfoArgs info)
            {
                var args = (GridColumnInfoArgs)info;
                Rectangle r = args.Bounds;
                args.Graphics.FillRectangle(SystemBrushes.Control, r);
                args.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                if (args.Column.OptionsColumn.ShowCaption)
                    TextRenderer.DrawText(args.Graphics, args.Caption, m_font, Rectangle.Inflate(r, -3, 0), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        internal void PaintCanvas(Graphics g)
        {
            if (m_view == null) return;
            var cache = new GraphicsCache(g);
            List<KeyValuePair<GridColumn, Rectangle>> columns = ColumnBounds();
            int width = Math.Max(m_canvas.ClientSize.Width, columns.Count == 0 ? 0 : columns[columns.Count - 1].Value.Right);
            int y = headerHeight;
            int clipTop = -m_canvas.AutoScrollPosition.Y, clipBottom = clipTop + m_canvas.ClientSize.Height;
            foreach (DisplayRow row in m_view.Display)
            {
                int h = RowHeightOf(row);
                if (y + h >= clipTop && y <= clipBottom) paintRow(cache, row, columns, new Rectangle(0, y, width, h));
                y += h;
            }
            if (headerHeight > 0)
            {
                var painter = new HeaderPainter(Font);
                int top = clipTop;
                g.FillRectangle(SystemBrushes.Control, 0, top, width, headerHeight);
                foreach (var c in columns)
                {
                    var info = new GridColumnInfoArgs { Column = c.Key, Caption = c.Key.Caption, Bounds = new Rectangle(c.Value.X, top, c.Value.Width, headerHeight), Graphics = g };
                    var e = new ColumnHeaderCustomDrawEventArgs(cache, info.Bounds, c.Key.AppearanceHeader, c.Key, painter, info);
                    m_view.OnCustomDrawColumnHeader(e);
                    if (!e.Handled) painter.DrawObject(info);
                    GridColumnSortInfo sort = m_view.SortInfo.FirstOrDefault(s => s.Column == c.Key);
                    if (sort != null && c.Value.Width > 30)
                    {
                        int ax = info.Bounds.Right - 10, ay = top + headerHeight / 2;
                        Point[] arrow = sort.SortOrder == ColumnSortOrder.Ascending
                            ? new[] { new Point(ax - 3, ay + 2), new Point(ax + 3, ay + 2), new Point(ax, ay - 2) }
                            : new[] { new Point(ax - 3, ay - 2), new Point(ax + 3, ay - 2), new Point(ax, ay + 2) };
                        g.FillPolygon(SystemBrushes.ControlDarkDark, arrow);
                    }
                }
            }
        }

        private void paintRow(GraphicsCache cache, DisplayRow row, List<KeyValuePair<GridColumn, Rectangle>> columns, Rectangle bounds)
        {
            Graphics g = cache.Graphics;
            bool selected = m_view.IsRowSelected(row.Handle) || (row.IsGroup && row.Handle == m_view.FocusedRowHandle);
            var appearance = new AppearanceObject { Font = Font, ForeColor = selected ? SystemColors.HighlightText : SystemColors.ControlText };
            if (row.IsGroup)
            {
                var info = new GridGroupRowInfo { GroupText = row.GroupText, RowHandle = row.Handle, Bounds = bounds, Graphics = g };
                var e = new RowObjectCustomDrawEventArgs(cache, bounds, appearance, row.Handle, info);
                m_view.OnCustomDrawGroupRow(e);
                if (e.Handled) return;
                g.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.ControlLight, bounds);
                g.DrawLine(SystemPens.ControlDark, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                TextRenderer.DrawText(g, info.GroupText, new Font(Font, FontStyle.Bold), new Rectangle(bounds.X + 4 + row.Level * GroupIndent, bounds.Y, bounds.Width, bounds.Height), appearance.ForeColor, TextFormatFlags.VerticalCenter);
                return;
            }
            g.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Window, bounds);
            foreach (var c in columns)
            {
                var cell = new Rectangle(c.Value.X, bounds.Y, c.Value.Width, bounds.Height);
                object value = m_view.GetRowCellValue(row.Handle, c.Key);
                var e = new RowCellCustomDrawEventArgs(cache, cell, appearance, row.Handle, c.Key, value, m_view.GetDisplayText(value, c.Key));
                m_view.OnCustomDrawCell(e);
                if (!e.Handled) paintCell(g, c.Key, value, e.DisplayText, cell, appearance.ForeColor);
                if (m_view.OptionsView.ShowVerticalLines != DefaultBoolean.False) g.DrawLine(SystemPens.ControlLight, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom);
            }
            if (m_view.OptionsView.ShowHorizontalLines != DefaultBoolean.False) g.DrawLine(SystemPens.ControlLight, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
        }

        private void paintCell(Graphics g, GridColumn column, object value, string text, Rectangle cell, Color foreColor)
        {
            if (column.ColumnEdit is RepositoryItemCheckEdit || value is bool)
            {
                CheckBoxRenderer.DrawCheckBox(g, new Point(cell.X + (cell.Width - 13) / 2, cell.Y + (cell.Height - 13) / 2),
                    true.Equals(value) ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                return;
            }
            int x = cell.X + 3;
            var combo = column.ColumnEdit as RepositoryItemImageComboBox;
            if (combo != null)
            {
                ImageComboBoxItem item = combo.FindItem(value);
                if (item != null && item.ImageIndex >= 0 && combo.SmallImages != null && item.ImageIndex < combo.SmallImages.Images.Count)
                {
                    Image image = combo.SmallImages.Images[item.ImageIndex];
                    g.DrawImage(image, x, cell.Y + (cell.Height - image.Height) / 2, image.Width, image.Height);
                    x += image.Width + 3;
                }
                if (cell.Right - x < 30) return;
            }
            TextRenderer.DrawText(g, text, Font, new Rectangle(x, cell.Y, cell.Right - x - 2, cell.Height), foreColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        #endregion
    }

    /// <summary>The scrolling surface the grid draws on; it hands its input to the grid.</summary>
    internal class GridCanvas : ScrollableControl
    {
        private readonly GridControl m_grid;

        public GridCanvas(GridControl grid)
        {
            m_grid = grid;
            AutoScroll = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            m_grid.PaintCanvas(e.Graphics);
        }

        protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); Invalidate(); }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); Invalidate(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); m_grid.LayoutView(); }
        protected override bool IsInputKey(Keys keyData) { return (keyData & Keys.KeyCode) == Keys.Up || (keyData & Keys.KeyCode) == Keys.Down || base.IsInputKey(keyData); }
        protected override void OnMouseDown(MouseEventArgs e) { Focus(); m_grid.CanvasMouseDown(e); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { m_grid.CanvasMouseUp(e); base.OnMouseUp(e); }
        protected override void OnMouseMove(MouseEventArgs e) { m_grid.CanvasMouseMove(e); base.OnMouseMove(e); }
        protected override void OnMouseClick(MouseEventArgs e) { m_grid.CanvasMouseClick(e); base.OnMouseClick(e); }
        protected override void OnMouseDoubleClick(MouseEventArgs e) { m_grid.CanvasMouseDoubleClick(e); base.OnMouseDoubleClick(e); }
        protected override void OnKeyDown(KeyEventArgs e) { m_grid.CanvasKeyDown(e); base.OnKeyDown(e); }
        protected override void OnKeyUp(KeyEventArgs e) { m_grid.CanvasKeyUp(e); base.OnKeyUp(e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { m_grid.CanvasKeyPress(e); base.OnKeyPress(e); }
    }
}
