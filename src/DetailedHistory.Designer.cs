namespace Quest.ServerDiscovery.UI
{
  partial class DetailedHistory
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailedHistory));
      this.m_grid = new DevExpress.XtraGrid.GridControl();
      this.m_gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gcCountInfo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.toolTipControllerGrid = new DevExpress.Utils.ToolTipController(this.components);
      this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
      this.bar1 = new DevExpress.XtraBars.Bar();
      this.barBtnAddNote = new DevExpress.XtraBars.BarButtonItem();
      this.barBtnViewSettings = new DevExpress.XtraBars.BarButtonItem();
      this.barBtnDelete = new DevExpress.XtraBars.BarButtonItem();
      this.barBtnSetBaseline = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.panelLegend = new DevExpress.XtraEditors.PanelControl();
      this.btnCollapse = new DevExpress.XtraEditors.SimpleButton();
      this.lblBorder = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_gridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelLegend)).BeginInit();
      this.panelLegend.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_grid
      // 
      resources.ApplyResources(this.m_grid, "m_grid");
      this.m_grid.MainView = this.m_gridView;
      this.m_grid.Name = "m_grid";
      this.m_grid.ToolTipController = this.toolTipControllerGrid;
      this.m_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView});
      this.m_grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_grid_MouseDoubleClick);
      this.m_grid.Resize += new System.EventHandler(this.m_grid_Resize);
      // 
      // m_gridView
      // 
      this.m_gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.m_gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCountInfo});
      this.m_gridView.GridControl = this.m_grid;
      this.m_gridView.GroupCount = 1;
      this.m_gridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
      resources.ApplyResources(this.m_gridView, "m_gridView");
      this.m_gridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("m_gridView.GroupSummary"))), resources.GetString("m_gridView.GroupSummary1"), null, resources.GetString("m_gridView.GroupSummary2"))});
      this.m_gridView.Name = "m_gridView";
      this.m_gridView.OptionsBehavior.AutoExpandAllGroups = true;
      this.m_gridView.OptionsFind.AllowFindPanel = false;
      this.m_gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.m_gridView.OptionsSelection.UseIndicatorForSelection = false;
      this.m_gridView.OptionsView.GroupDrawMode = DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Office2003;
      this.m_gridView.OptionsView.ShowColumnHeaders = false;
      this.m_gridView.OptionsView.ShowDetailButtons = false;
      this.m_gridView.OptionsView.ShowGroupedColumns = true;
      this.m_gridView.OptionsView.ShowGroupPanel = false;
      this.m_gridView.OptionsView.ShowIndicator = false;
      this.m_gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
      this.m_gridView.RowHeight = 48;
      this.m_gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcCountInfo, DevExpress.Data.ColumnSortOrder.Descending)});
      this.m_gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.m_gridView_FocusedRowChanged);
      this.m_gridView.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.m_gridView_CustomDrawGroupRow);
      this.m_gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.m_gridView_CustomDrawCell);
      // 
      // gcCountInfo
      // 
      resources.ApplyResources(this.gcCountInfo, "gcCountInfo");
      this.gcCountInfo.FieldName = "DiscoveryDateTime";
      this.gcCountInfo.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateRange;
      this.gcCountInfo.MinWidth = 226;
      this.gcCountInfo.Name = "gcCountInfo";
      this.gcCountInfo.OptionsColumn.AllowEdit = false;
      this.gcCountInfo.OptionsColumn.AllowMove = false;
      this.gcCountInfo.OptionsColumn.AllowSize = false;
      this.gcCountInfo.OptionsColumn.ReadOnly = true;
      // 
      // toolTipControllerGrid
      // 
      this.toolTipControllerGrid.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipControllerGrid_GetActiveObjectInfo);
      // 
      // barManager1
      // 
      this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
      this.barManager1.DockControls.Add(this.barDockControlTop);
      this.barManager1.DockControls.Add(this.barDockControlBottom);
      this.barManager1.DockControls.Add(this.barDockControlLeft);
      this.barManager1.DockControls.Add(this.barDockControlRight);
      this.barManager1.Form = this;
      this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnAddNote,
            this.barBtnViewSettings,
            this.barBtnSetBaseline,
            this.barBtnDelete});
      this.barManager1.MaxItemId = 4;
      // 
      // bar1
      // 
      this.bar1.BarName = "Tools";
      this.bar1.DockCol = 0;
      this.bar1.DockRow = 0;
      this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAddNote),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnViewSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSetBaseline, true)});
      this.bar1.OptionsBar.AllowQuickCustomization = false;
      this.bar1.OptionsBar.DisableClose = true;
      this.bar1.OptionsBar.DisableCustomization = true;
      this.bar1.OptionsBar.DrawDragBorder = false;
      this.bar1.OptionsBar.UseWholeRow = true;
      resources.ApplyResources(this.bar1, "bar1");
      // 
      // barBtnAddNote
      // 
      resources.ApplyResources(this.barBtnAddNote, "barBtnAddNote");
      this.barBtnAddNote.Enabled = false;
      this.barBtnAddNote.Glyph = global::Quest.ServerDiscovery.UI.Properties.Resources.Note;
      this.barBtnAddNote.Id = 0;
      this.barBtnAddNote.Name = "barBtnAddNote";
      this.barBtnAddNote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAddNote_ItemClick);
      // 
      // barBtnViewSettings
      // 
      resources.ApplyResources(this.barBtnViewSettings, "barBtnViewSettings");
      this.barBtnViewSettings.Enabled = false;
      this.barBtnViewSettings.Id = 1;
      this.barBtnViewSettings.Name = "barBtnViewSettings";
      this.barBtnViewSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnViewOptions_ItemClick);
      // 
      // barBtnDelete
      // 
      resources.ApplyResources(this.barBtnDelete, "barBtnDelete");
      this.barBtnDelete.Enabled = false;
      this.barBtnDelete.Glyph = global::Quest.ServerDiscovery.UI.Properties.Resources.delete;
      this.barBtnDelete.Id = 3;
      this.barBtnDelete.Name = "barBtnDelete";
      this.barBtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDelete_ItemClick);
      // 
      // barBtnSetBaseline
      // 
      resources.ApplyResources(this.barBtnSetBaseline, "barBtnSetBaseline");
      this.barBtnSetBaseline.Enabled = false;
      this.barBtnSetBaseline.Glyph = global::Quest.ServerDiscovery.UI.Properties.Resources.BaselineSet;
      this.barBtnSetBaseline.Id = 2;
      this.barBtnSetBaseline.Name = "barBtnSetBaseline";
      this.barBtnSetBaseline.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      this.barBtnSetBaseline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSetBaseline_ItemClick);
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      // 
      // panelLegend
      // 
      this.panelLegend.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelLegend.Appearance.BackColor")));
      this.panelLegend.Appearance.Options.UseBackColor = true;
      this.panelLegend.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelLegend.Controls.Add(this.btnCollapse);
      this.panelLegend.Controls.Add(this.lblBorder);
      resources.ApplyResources(this.panelLegend, "panelLegend");
      this.panelLegend.Name = "panelLegend";
      this.panelLegend.Paint += new System.Windows.Forms.PaintEventHandler(this.panelLegend_Paint);
      // 
      // btnCollapse
      // 
      this.btnCollapse.AllowFocus = false;
      resources.ApplyResources(this.btnCollapse, "btnCollapse");
      this.btnCollapse.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnCollapse.Appearance.BackColor")));
      this.btnCollapse.Appearance.Options.UseBackColor = true;
      this.btnCollapse.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.btnCollapse.Name = "btnCollapse";
      this.btnCollapse.Paint += new System.Windows.Forms.PaintEventHandler(this.btnCollapse_Paint);
      this.btnCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
      // 
      // lblBorder
      // 
      resources.ApplyResources(this.lblBorder, "lblBorder");
      this.lblBorder.LineVisible = true;
      this.lblBorder.Name = "lblBorder";
      // 
      // DetailedHistory
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.m_grid);
      this.Controls.Add(this.panelLegend);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "DetailedHistory";
      ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_gridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelLegend)).EndInit();
      this.panelLegend.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraGrid.GridControl m_grid;
    private DevExpress.XtraGrid.Views.Grid.GridView m_gridView;
    private DevExpress.XtraGrid.Columns.GridColumn gcCountInfo;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem barBtnAddNote;
    private DevExpress.Utils.ToolTipController toolTipControllerGrid;
    private DevExpress.XtraEditors.PanelControl panelLegend;
    private DevExpress.XtraEditors.LabelControl lblBorder;
    private DevExpress.XtraBars.BarButtonItem barBtnViewSettings;
    private DevExpress.XtraBars.BarButtonItem barBtnSetBaseline;
    private DevExpress.XtraBars.BarButtonItem barBtnDelete;
    private DevExpress.XtraEditors.SimpleButton btnCollapse;
  }
}
