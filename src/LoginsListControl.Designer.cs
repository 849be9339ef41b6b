namespace Quest.ServerDiscovery.UI
{
    partial class LoginsListControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barActions;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnAdd;
        private DevExpress.XtraBars.BarButtonItem btnEdit;
        private DevExpress.XtraBars.BarButtonItem btnRemove;
        private DevExpress.XtraEditors.CheckedListBoxControl loginsList;
        private DevExpress.Utils.ImageCollection imgList;
        private DevExpress.XtraBars.BarButtonItem btnMoveUp;
        private DevExpress.XtraBars.BarButtonItem btnMoveDown;
        private DevExpress.XtraEditors.LabelControl lblEmpty;
        private DevExpress.XtraEditors.PanelControl loginsPanel;
        private DevExpress.XtraEditors.PictureEdit pictureEditInfo;
        private System.Windows.Forms.TableLayoutPanel layoutPanelInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginsListControl));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barActions = new DevExpress.XtraBars.Bar();
            this.btnAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemove = new DevExpress.XtraBars.BarButtonItem();
            this.btnMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.btnMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imgList = new DevExpress.Utils.ImageCollection(this.components);
            this.loginsList = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.lblEmpty = new DevExpress.XtraEditors.LabelControl();
            this.loginsPanel = new DevExpress.XtraEditors.PanelControl();
            this.layoutPanelInfo = new System.Windows.Forms.TableLayoutPanel();
            this.pictureEditInfo = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginsPanel)).BeginInit();
            this.loginsPanel.SuspendLayout();
            this.layoutPanelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInfo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barActions});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.imgList;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnRemove,
            this.btnMoveUp,
            this.btnMoveDown});
            this.barManager.MaxItemId = 5;
            // 
            // barActions
            // 
            this.barActions.BarName = "Tools";
            this.barActions.DockCol = 0;
            this.barActions.DockRow = 0;
            this.barActions.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barActions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMoveUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMoveDown)});
            this.barActions.OptionsBar.AllowQuickCustomization = false;
            this.barActions.OptionsBar.AllowRename = true;
            this.barActions.OptionsBar.DisableCustomization = true;
            this.barActions.OptionsBar.DrawDragBorder = false;
            this.barActions.OptionsBar.UseWholeRow = true;
            this.barActions.Text = "Tools";
            // 
            // btnAdd
            // 
            this.btnAdd.Caption = "Add";
            this.btnAdd.Glyph = Properties.Resources.add;
            this.btnAdd.Id = 0;
            this.btnAdd.ImageIndex = 0;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAdd_ItemClick);
            // 
            // btnEdit
            // 
            this.btnEdit.Caption = "Edit";
            this.btnEdit.Enabled = false;
            this.btnEdit.Glyph = Properties.Resources.edit;
            this.btnEdit.Id = 1;
            this.btnEdit.ImageIndex = 1;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEdit_ItemClick);
            // 
            // btnRemove
            // 
            this.btnRemove.Caption = "Remove";
            this.btnRemove.Enabled = false;
            this.btnRemove.Glyph = Properties.Resources.remove;
            this.btnRemove.Id = 2;
            this.btnRemove.ImageIndex = 2;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemove_ItemClick);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Caption = "Move Up";
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Glyph = Properties.Resources.up;
            this.btnMoveUp.Id = 3;
            this.btnMoveUp.ImageIndex = 0;
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMoveUp_ItemClick);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Caption = "Move Down";
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Glyph = Properties.Resources.down;
            this.btnMoveDown.Id = 4;
            this.btnMoveDown.ImageIndex = 1;
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMoveDown_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpTopicProvider.SetHelpFile(this.barDockControlTop, "");
            this.helpTopicProvider.SetHelpTopic(this.barDockControlTop, "");
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(464, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.helpTopicProvider.SetHelpFile(this.barDockControlBottom, "");
            this.helpTopicProvider.SetHelpTopic(this.barDockControlBottom, "");
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 110);
            this.barDockControlBottom.Size = new System.Drawing.Size(464, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpTopicProvider.SetHelpFile(this.barDockControlLeft, "");
            this.helpTopicProvider.SetHelpTopic(this.barDockControlLeft, "");
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 79);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.helpTopicProvider.SetHelpFile(this.barDockControlRight, "");
            this.helpTopicProvider.SetHelpTopic(this.barDockControlRight, "");
            this.barDockControlRight.Location = new System.Drawing.Point(464, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 79);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgList.ImageStream")));
            // 
            // loginsList
            // 
            this.loginsList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.loginsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpTopicProvider.SetHelpFile(this.loginsList, "");
            this.helpTopicProvider.SetHelpTopic(this.loginsList, "");
            this.loginsList.ItemHeight = 20;
            this.loginsList.Location = new System.Drawing.Point(5, 5);
            this.loginsList.MultiColumn = true;
            this.loginsList.Name = "loginsList";
            this.loginsList.Size = new System.Drawing.Size(454, 69);
            this.loginsList.TabIndex = 9;
            this.loginsList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.loginsList_MouseDoubleClick);
            this.loginsList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.loginsList_MouseClick);
            this.loginsList.SelectedIndexChanged += new System.EventHandler(this.loginsList_SelectedIndexChanged);
            this.loginsList.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.loginsList_ItemCheck);
            this.loginsList.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.loginsList_ItemChecking);
            this.loginsList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.loginsList_KeyDown);
            // 
            // lblEmpty
            // 
            this.lblEmpty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEmpty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblEmpty.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEmpty.Enabled = false;
            this.helpTopicProvider.SetHelpFile(this.lblEmpty, "");
            this.helpTopicProvider.SetHelpTopic(this.lblEmpty, "");
            this.lblEmpty.Location = new System.Drawing.Point(60, 3);
            this.lblEmpty.Name = "lblEmpty";
            this.lblEmpty.Size = new System.Drawing.Size(388, 58);
            this.lblEmpty.TabIndex = 10;
            this.lblEmpty.Text = "To provide additional authentication credentials click Add.\r\n\r\nCredentials will be used in specified order, use Move Up and Move Down to alter.";
            // 
            // loginsPanel
            // 
            this.loginsPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.loginsPanel.Appearance.Options.UseBackColor = true;
            this.loginsPanel.Appearance.Options.UseBorderColor = true;
            this.loginsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.loginsPanel.Controls.Add(this.layoutPanelInfo);
            this.loginsPanel.Controls.Add(this.loginsList);
            this.loginsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpTopicProvider.SetHelpFile(this.loginsPanel, "");
            this.helpTopicProvider.SetHelpTopic(this.loginsPanel, "");
            this.loginsPanel.Location = new System.Drawing.Point(0, 31);
            this.loginsPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.loginsPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.loginsPanel.Name = "loginsPanel";
            this.loginsPanel.Padding = new System.Windows.Forms.Padding(5);
            this.loginsPanel.Size = new System.Drawing.Size(464, 79);
            this.loginsPanel.TabIndex = 15;
            // 
            // layoutPanelInfo
            // 
            this.layoutPanelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutPanelInfo.ColumnCount = 4;
            this.layoutPanelInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutPanelInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutPanelInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutPanelInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutPanelInfo.Controls.Add(this.pictureEditInfo, 1, 0);
            this.layoutPanelInfo.Controls.Add(this.lblEmpty, 2, 0);
            this.helpTopicProvider.SetHelpFile(this.layoutPanelInfo, "");
            this.helpTopicProvider.SetHelpTopic(this.layoutPanelInfo, "");
            this.layoutPanelInfo.Location = new System.Drawing.Point(0, 3);
            this.layoutPanelInfo.Name = "layoutPanelInfo";
            this.layoutPanelInfo.RowCount = 1;
            this.layoutPanelInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanelInfo.Size = new System.Drawing.Size(464, 62);
            this.layoutPanelInfo.TabIndex = 12;
            // 
            // pictureEditInfo
            // 
            this.pictureEditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEditInfo.EditValue = Properties.Resources.InfoDisabled;
            this.helpTopicProvider.SetHelpFile(this.pictureEditInfo, "");
            this.helpTopicProvider.SetHelpTopic(this.pictureEditInfo, "");
            this.pictureEditInfo.Location = new System.Drawing.Point(16, 3);
            this.pictureEditInfo.MenuManager = this.barManager;
            this.pictureEditInfo.Name = "pictureEditInfo";
            this.pictureEditInfo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditInfo.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditInfo.Size = new System.Drawing.Size(38, 58);
            this.pictureEditInfo.TabIndex = 11;
            // 
            // LoginsListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.loginsPanel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.helpTopicProvider.SetHelpFile(this, "");
            this.helpTopicProvider.SetHelpTopic(this, "");
            this.Name = "LoginsListControl";
            this.Size = new System.Drawing.Size(464, 110);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginsPanel)).EndInit();
            this.loginsPanel.ResumeLayout(false);
            this.layoutPanelInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInfo.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
