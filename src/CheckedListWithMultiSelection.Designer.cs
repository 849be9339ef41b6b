namespace Quest.ServerDiscovery.UI
{
	partial class CheckedListWithMultiSelection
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckedListWithMultiSelection));
			this.m_gridControl = new DevExpress.XtraGrid.GridControl();
			this.m_gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.checkedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repChkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.valueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.m_gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repChkEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
			this.SuspendLayout();
			// 
			// m_gridControl
			// 
			this.m_gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpTopicProvider.SetHelpFile(this.m_gridControl, "");
			this.helpTopicProvider.SetHelpTopic(this.m_gridControl, "");
			this.m_gridControl.Location = new System.Drawing.Point(0, 0);
			this.m_gridControl.MainView = this.m_gridView;
			this.m_gridControl.Name = "m_gridControl";
			this.m_gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repChkEdit});
			this.m_gridControl.Size = new System.Drawing.Size(363, 167);
			this.m_gridControl.TabIndex = 1;
			this.m_gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView});
			this.m_gridControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_gridControl_MouseClick);
			this.m_gridControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_gridControl_KeyPress);
			this.m_gridControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_gridControl_KeyUp);
			// 
			// m_gridView
			// 
			this.m_gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.checkedColumn,
            this.valueColumn});
			this.m_gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.m_gridView.GridControl = this.m_gridControl;
			this.m_gridView.Images = this.imageCollection1;
			this.m_gridView.Name = "m_gridView";
			this.m_gridView.OptionsCustomization.AllowColumnMoving = false;
			this.m_gridView.OptionsCustomization.AllowColumnResizing = false;
			this.m_gridView.OptionsCustomization.AllowFilter = false;
			this.m_gridView.OptionsCustomization.AllowGroup = false;
			this.m_gridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.m_gridView.OptionsCustomization.AllowSort = false;
			this.m_gridView.OptionsNavigation.UseTabKey = false;
			this.m_gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.m_gridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.m_gridView.OptionsSelection.MultiSelect = true;
			this.m_gridView.OptionsSelection.UseIndicatorForSelection = false;
			this.m_gridView.OptionsView.ShowGroupPanel = false;
			this.m_gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.m_gridView.OptionsView.ShowIndicator = false;
			this.m_gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.m_gridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_gridView_MouseDown);
			// 
			// checkedColumn
			// 
			this.checkedColumn.ColumnEdit = this.repChkEdit;
			this.checkedColumn.FieldName = "Checked";
			this.checkedColumn.ImageAlignment = System.Drawing.StringAlignment.Center;
			this.checkedColumn.ImageIndex = 0;
			this.checkedColumn.MinWidth = 30;
			this.checkedColumn.Name = "checkedColumn";
			this.checkedColumn.OptionsColumn.AllowFocus = false;
			this.checkedColumn.OptionsColumn.AllowMove = false;
			this.checkedColumn.OptionsColumn.AllowSize = false;
			this.checkedColumn.OptionsColumn.FixedWidth = true;
			this.checkedColumn.OptionsColumn.ShowCaption = false;
			this.checkedColumn.OptionsFilter.AllowFilter = false;
			this.checkedColumn.Visible = true;
			this.checkedColumn.VisibleIndex = 0;
			this.checkedColumn.Width = 30;
			// 
			// repChkEdit
			// 
			this.repChkEdit.AutoHeight = false;
			this.repChkEdit.Name = "repChkEdit";
			// 
			// valueColumn
			// 
			this.valueColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.valueColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.valueColumn.Caption = "Value";
			this.valueColumn.FieldName = "Value";
			this.valueColumn.Name = "valueColumn";
			this.valueColumn.OptionsColumn.AllowEdit = false;
			this.valueColumn.OptionsColumn.ReadOnly = true;
			this.valueColumn.Visible = true;
			this.valueColumn.VisibleIndex = 1;
			this.valueColumn.Width = 329;
			// 
			// imageCollection1
			// 
			this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
			this.imageCollection1.Images.SetKeyName(0, "Check.png");
			// 
			// CheckedListWithMultiSelection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_gridControl);
			this.helpTopicProvider.SetHelpFile(this, "");
			this.helpTopicProvider.SetHelpTopic(this, "");
			this.Name = "CheckedListWithMultiSelection";
			this.Size = new System.Drawing.Size(363, 167);
			((System.ComponentModel.ISupportInitialize)(this.m_gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repChkEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraGrid.GridControl m_gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView m_gridView;
		private DevExpress.XtraGrid.Columns.GridColumn checkedColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repChkEdit;
		private DevExpress.XtraGrid.Columns.GridColumn valueColumn;
		private DevExpress.Utils.ImageCollection imageCollection1;
	}
}
