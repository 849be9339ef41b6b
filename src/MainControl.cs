/*
 * Shows the server instances found by a discovery run in a grid, with a toolbar to start, change
 * or rerun a discovery, filter rows by status, connect to a server, check saved passwords, and
 * print or export the list. A DiscoveryDocument holds the history of runs. The wizard and
 * rediscover dialogs work on a Discovery, and applyDiscovery adds it to the document and refills
 * the history pane. Picking a history entry loads that run and setServerList binds it to the grid.
 * The m_enabled flag is shared by all long operations: it is cleared while a dialog runs, and
 * refreshAllStates recomputes every button from it, from the document and from the grid's row
 * count.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraExport;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraReports.UI;
using Quest.ServerDiscovery.Engine;
using Quest.ServerDiscovery.Engine.Configuration;
using Quest.ServerDiscovery.UI.DiscoveryWizard;
using Quest.Toad;
using Quest.Toad.ConnectionManager;
using Quest.Toad.Controls;
using Quest.Toad.Db;
using Quest.Toad.Gui;
using Quest.Toad.Gui.Confirmations;
using Quest.Toad.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Quest.ServerDiscovery.UI
{
    /// <summary>
    /// Derives from BaseUserControl, which supplies the helpTopicProvider used here without being
    /// declared in this class.
    /// </summary>
    public class MainControl : BaseUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar discoveryToolBar;
        private DevExpress.XtraBars.BarButtonItem barBtnNewDiscovery;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnChangeDiscovery;
        private DevExpress.XtraBars.BarButtonItem barBtnNewConnection;
        private DevExpress.XtraBars.BarButtonItem barBtnCheck;
        private DevExpress.XtraBars.BarButtonItem barBtnRefresh;
        private DevExpress.XtraBars.BarButtonItem btnHistory;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelHistory;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.BarButtonItem barBtnFitToWindow;
        private DevExpress.XtraBars.BarButtonItem barBtnFitToContents;
        /// <summary>
        /// Bound either to the discovery's FoundInstances list or to a filtered
        /// SqlServerInfoCollection built in setServerList.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView;
        /// <summary>
        /// Unbound integer column whose value, 4 or -1, selects an imageCombo item, so the cell
        /// shows an icon instead of text.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn m_colCredsSaved;
        private DevExpress.XtraGrid.Columns.GridColumn m_colHasVulnerability;
        private DevExpress.XtraGrid.Columns.GridColumn m_colName;
        private DevExpress.XtraGrid.Columns.GridColumn m_colIPAddress;
        private DevExpress.XtraGrid.Columns.GridColumn m_colDomain;
        private DevExpress.XtraGrid.Columns.GridColumn m_colVersionName;
        private DevExpress.XtraGrid.Columns.GridColumn m_colVersion;
        private DevExpress.XtraGrid.Columns.GridColumn m_colServerServicePack;
        private DevExpress.XtraGrid.Columns.GridColumn m_colServerEdition;
        private DevExpress.XtraGrid.Columns.GridColumn m_colPort;
        private DevExpress.XtraGrid.Columns.GridColumn m_colOSVersion;
        private DevExpress.XtraGrid.Columns.GridColumn m_colCompDescription;
        private DevExpress.XtraGrid.Columns.GridColumn m_colLSEngineVersion;
        private DevExpress.XtraGrid.Columns.GridColumn m_colMethod;
        private DevExpress.XtraGrid.Columns.GridColumn m_colStatus;
        private DevExpress.XtraBars.BarCheckItem barBtnShowNew;
        private DevExpress.XtraBars.BarCheckItem barBtnShowChanged;
        private DevExpress.XtraBars.BarCheckItem barBtnShowMissing;
        private DevExpress.XtraBars.BarCheckItem barBtnShowUnchanged;
        private DetailedHistory detailedHistory;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
        private DevExpress.XtraBars.BarButtonItem barBtnFindPanel;
        private DevExpress.XtraBars.BarButtonItem barBtnGroupBox;
        private DevExpress.XtraEditors.PanelControl panelGridContainer;
        private DevExpress.Utils.ImageCollection imageCollectionGrid;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox imageCombo;
        private DevExpress.XtraBars.BarSubItem barMenuExport;
        private DevExpress.XtraBars.BarButtonItem barBtnExportPdf;
        private DevExpress.XtraBars.BarButtonItem barBtnExportXml;
        private DevExpress.XtraBars.BarButtonItem barBtnExportXlsx;
        private DevExpress.XtraBars.BarButtonItem barBtnExportHtml;
        private DevExpress.XtraBars.BarButtonItem barBtnExportXls;
        private DevExpress.XtraBars.BarButtonItem barBtnExportText;
        /// <summary>
        /// These three text columns are created but not added to the view; prepareExportToText adds
        /// them only for the duration of a text or XML export.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn m_colCredsSavedText;
        private DevExpress.XtraGrid.Columns.GridColumn m_colHasVulnerabilityText;
        private DevExpress.XtraGrid.Columns.GridColumn m_colStatusText;

        /// <summary>
        /// Stays null until a wizard run is accepted or Open loads a file; most commands and
        /// properties test for null before using it.
        /// </summary>
        private DiscoveryDocument m_currentDocument = null;
        /// <summary>
        /// The run currently shown in the grid; the status filters, printing, export and the
        /// vulnerability check all read from it.
        /// </summary>
        private Discovery m_currentDiscovery = null;
        /// <summary>
        /// Visible positions of the three icon columns, saved by prepareExportToText and restored
        /// by postExportToText.
        /// </summary>
        private int m_statusIndex;
        private int m_credsSavedIndex;
        private int m_hasVulnerabilityIndex;
        /// <summary>
        /// Cleared while a wizard, rediscover or vulnerability check is running and set again in
        /// its close callback; NewDiscoveryEnable reports it.
        /// </summary>
        private bool m_enabled = true;

        /// <summary>
        /// The components container owns barManager, dockManager and imageCollectionGrid, so
        /// disposing it releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the auto-hide history panel and the grid, and wires every event
        /// handler. The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs bracket the setup so
        /// each control applies its settings once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainControl));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.discoveryToolBar = new DevExpress.XtraBars.Bar();
            this.barBtnNewDiscovery = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnChangeDiscovery = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnFitToWindow = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnFitToContents = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnGroupBox = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnFindPanel = new DevExpress.XtraBars.BarButtonItem();
            this.btnHistory = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnShowNew = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnShowChanged = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnShowMissing = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnShowUnchanged = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnCheck = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnNewConnection = new DevExpress.XtraBars.BarButtonItem();
            this.barMenuExport = new DevExpress.XtraBars.BarSubItem();
            this.barBtnExportXls = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExportXlsx = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExportPdf = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExportHtml = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExportXml = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExportText = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockPanelHistory = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.detailedHistory = new DetailedHistory();
            this.m_grid = new DevExpress.XtraGrid.GridControl();
            this.m_gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_colCredsSaved = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageCombo = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollectionGrid = new DevExpress.Utils.ImageCollection(this.components);
            this.m_colHasVulnerability = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colIPAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colDomain = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colVersionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colServerServicePack = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colServerEdition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colPort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colOSVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colCompDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colLSEngineVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colMethod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colStatusText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colCredsSavedText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colHasVulnerabilityText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelGridContainer = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.hideContainerRight.SuspendLayout();
            this.dockPanelHistory.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGridContainer)).BeginInit();
            this.panelGridContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.discoveryToolBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockManager = this.dockManager;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnNewDiscovery,
            this.barBtnChangeDiscovery,
            this.barBtnRefresh,
            this.barBtnCheck,
            this.barBtnNewConnection,
            this.btnHistory,
            this.barBtnFitToWindow,
            this.barBtnFitToContents,
            this.barBtnShowNew,
            this.barBtnShowChanged,
            this.barBtnShowMissing,
            this.barBtnShowUnchanged,
            this.barBtnFindPanel,
            this.barBtnGroupBox,
            this.barMenuExport,
            this.barBtnExportPdf,
            this.barBtnExportXml,
            this.barBtnExportHtml,
            this.barBtnExportXlsx,
            this.barBtnExportText,
            this.barBtnExportXls});
            this.barManager.MaxItemId = 31;
            // 
            // discoveryToolBar
            // 
            this.discoveryToolBar.BarName = "Tools";
            this.discoveryToolBar.DockCol = 0;
            this.discoveryToolBar.DockRow = 0;
            this.discoveryToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.discoveryToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnNewDiscovery),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnChangeDiscovery),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnFitToWindow, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnFitToContents),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnGroupBox),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnFindPanel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHistory),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowNew, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowChanged),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowMissing),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowUnchanged),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCheck, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnNewConnection),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMenuExport)});
            this.discoveryToolBar.OptionsBar.AllowQuickCustomization = false;
            this.discoveryToolBar.OptionsBar.DisableClose = true;
            this.discoveryToolBar.OptionsBar.DisableCustomization = true;
            this.discoveryToolBar.OptionsBar.DrawDragBorder = false;
            this.discoveryToolBar.OptionsBar.UseWholeRow = true;
            this.discoveryToolBar.Text = "Tools";
            // 
            // barBtnNewDiscovery
            // 
            this.barBtnNewDiscovery.Caption = "New Discovery...";
            this.barBtnNewDiscovery.Glyph = Properties.Resources.NewProject;
            this.barBtnNewDiscovery.Hint = "Create new discovery";
            this.barBtnNewDiscovery.Id = 0;
            this.barBtnNewDiscovery.Name = "barBtnNewDiscovery";
            this.barBtnNewDiscovery.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnNewDiscovery.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnNewDiscovery_ItemClick);
            // 
            // barBtnChangeDiscovery
            // 
            this.barBtnChangeDiscovery.Caption = "Change Discovery";
            this.barBtnChangeDiscovery.Glyph = Properties.Resources.EditProject;
            this.barBtnChangeDiscovery.Hint = "Change settings and run discovery";
            this.barBtnChangeDiscovery.Id = 1;
            this.barBtnChangeDiscovery.Name = "barBtnChangeDiscovery";
            this.barBtnChangeDiscovery.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnChangeDiscovery_ItemClick);
            // 
            // barBtnRefresh
            // 
            this.barBtnRefresh.Caption = "Rediscover";
            this.barBtnRefresh.Glyph = Properties.Resources.Rediscover;
            this.barBtnRefresh.Hint = "Run discovery with current settings";
            this.barBtnRefresh.Id = 2;
            this.barBtnRefresh.Name = "barBtnRefresh";
            this.barBtnRefresh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRefresh_ItemClick);
            // 
            // barBtnFitToWindow
            // 
            this.barBtnFitToWindow.Caption = "Fit to window";
            this.barBtnFitToWindow.Glyph = Properties.Resources.FitToWindow;
            this.barBtnFitToWindow.Hint = "Fit columns to window";
            this.barBtnFitToWindow.Id = 8;
            this.barBtnFitToWindow.Name = "barBtnFitToWindow";
            this.barBtnFitToWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFitToWindow_ItemClick);
            // 
            // barBtnFitToContents
            // 
            this.barBtnFitToContents.Caption = "Fit to contents";
            this.barBtnFitToContents.Glyph = Properties.Resources.FitToContents;
            this.barBtnFitToContents.Hint = "Fit columns to contents";
            this.barBtnFitToContents.Id = 9;
            this.barBtnFitToContents.Name = "barBtnFitToContents";
            this.barBtnFitToContents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFitToContents_ItemClick);
            // 
            // barBtnGroupBox
            // 
            this.barBtnGroupBox.Caption = "Group Box";
            this.barBtnGroupBox.Glyph = Properties.Resources.ShowGropPanel;
            this.barBtnGroupBox.Hint = "Show/Hide Group By Box";
            this.barBtnGroupBox.Id = 20;
            this.barBtnGroupBox.Name = "barBtnGroupBox";
            this.barBtnGroupBox.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnGroupBox_ItemClick);
            // 
            // barBtnFindPanel
            // 
            this.barBtnFindPanel.Caption = "Find Panel";
            this.barBtnFindPanel.Glyph = Properties.Resources.ShowFindPanel;
            this.barBtnFindPanel.Hint = "Open/Close Find Panel";
            this.barBtnFindPanel.Id = 19;
            this.barBtnFindPanel.Name = "barBtnFindPanel";
            this.barBtnFindPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFindPanel_ItemClick);
            // 
            // btnHistory
            // 
            this.btnHistory.Caption = "History";
            this.btnHistory.Hint = "Show/Hide Discovery History";
            this.btnHistory.Id = 6;
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHistory_ItemClick);
            // 
            // barBtnShowNew
            // 
            this.barBtnShowNew.Caption = "Show New";
            this.barBtnShowNew.Checked = true;
            this.barBtnShowNew.Glyph = Properties.Resources.srv_new;
            this.barBtnShowNew.Hint = "Show new servers";
            this.barBtnShowNew.Id = 12;
            this.barBtnShowNew.Name = "barBtnShowNew";
            this.barBtnShowNew.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFilter_CheckedChanged);
            // 
            // barBtnShowChanged
            // 
            this.barBtnShowChanged.Caption = "Show Changed";
            this.barBtnShowChanged.Checked = true;
            this.barBtnShowChanged.Glyph = Properties.Resources.srv_changed;
            this.barBtnShowChanged.Hint = "Show changed servers";
            this.barBtnShowChanged.Id = 13;
            this.barBtnShowChanged.Name = "barBtnShowChanged";
            this.barBtnShowChanged.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFilter_CheckedChanged);
            // 
            // barBtnShowMissing
            // 
            this.barBtnShowMissing.Caption = "Show Missing";
            this.barBtnShowMissing.Checked = true;
            this.barBtnShowMissing.Glyph = Properties.Resources.srv_missing;
            this.barBtnShowMissing.Hint = "Show missing servers";
            this.barBtnShowMissing.Id = 14;
            this.barBtnShowMissing.Name = "barBtnShowMissing";
            this.barBtnShowMissing.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFilter_CheckedChanged);
            // 
            // barBtnShowUnchanged
            // 
            this.barBtnShowUnchanged.Caption = "Show Unchanged";
            this.barBtnShowUnchanged.Checked = true;
            this.barBtnShowUnchanged.Glyph = Properties.Resources.srv_unchanged;
            this.barBtnShowUnchanged.Hint = "Show unchanged servers";
            this.barBtnShowUnchanged.Id = 15;
            this.barBtnShowUnchanged.Name = "barBtnShowUnchanged";
            this.barBtnShowUnchanged.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFilter_CheckedChanged);
            // 
            // barBtnCheck
            // 
            this.barBtnCheck.Caption = "Vulnerability Check";
            this.barBtnCheck.Glyph = Properties.Resources.PasswordCheck;
            this.barBtnCheck.Hint = "Check passwords vulnerability for listed servers";
            this.barBtnCheck.Id = 4;
            this.barBtnCheck.Name = "barBtnCheck";
            this.barBtnCheck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCheck_ItemClick);
            // 
            // barBtnNewConnection
            // 
            this.barBtnNewConnection.Caption = "Connect";
            this.barBtnNewConnection.Hint = "Create connection to selected server";
            this.barBtnNewConnection.Id = 3;
            this.barBtnNewConnection.Name = "barBtnNewConnection";
            this.barBtnNewConnection.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnNewConnection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnNewConnection_ItemClick);
            // 
            // barMenuExport
            // 
            this.barMenuExport.Caption = "Export To";
            this.barMenuExport.Glyph = Properties.Resources.export;
            this.barMenuExport.Hint = "Export server list";
            this.barMenuExport.Id = 21;
            this.barMenuExport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExportXls),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExportXlsx),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExportPdf),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExportHtml),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExportXml),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExportText)});
            this.barMenuExport.Name = "barMenuExport";
            this.barMenuExport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barBtnExportXls
            // 
            this.barBtnExportXls.Caption = "XL&S file";
            this.barBtnExportXls.Id = 30;
            this.barBtnExportXls.Name = "barBtnExportXls";
            this.barBtnExportXls.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExportXls_ItemClick);
            // 
            // barBtnExportXlsx
            // 
            this.barBtnExportXlsx.Caption = "X&LSX file";
            this.barBtnExportXlsx.Id = 28;
            this.barBtnExportXlsx.Name = "barBtnExportXlsx";
            this.barBtnExportXlsx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExportXlsx_ItemClick);
            // 
            // barBtnExportPdf
            // 
            this.barBtnExportPdf.Caption = "&PDF file";
            this.barBtnExportPdf.Id = 23;
            this.barBtnExportPdf.Name = "barBtnExportPdf";
            this.barBtnExportPdf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExportPdf_ItemClick);
            // 
            // barBtnExportHtml
            // 
            this.barBtnExportHtml.Caption = "&HTML file";
            this.barBtnExportHtml.Id = 27;
            this.barBtnExportHtml.Name = "barBtnExportHtml";
            this.barBtnExportHtml.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExportHtml_ItemClick);
            // 
            // barBtnExportXml
            // 
            this.barBtnExportXml.Caption = "&XML file";
            this.barBtnExportXml.Id = 25;
            this.barBtnExportXml.Name = "barBtnExportXml";
            this.barBtnExportXml.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExportXml_ItemClick);
            // 
            // barBtnExportText
            // 
            this.barBtnExportText.Caption = "&Text file";
            this.barBtnExportText.Id = 29;
            this.barBtnExportText.Name = "barBtnExportText";
            this.barBtnExportText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExportText_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpTopicProvider.SetHelpFile(this.barDockControlTop, "");
            this.helpTopicProvider.SetHelpTopic(this.barDockControlTop, "");
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(855, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.helpTopicProvider.SetHelpFile(this.barDockControlBottom, "");
            this.helpTopicProvider.SetHelpTopic(this.barDockControlBottom, "");
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 556);
            this.barDockControlBottom.Size = new System.Drawing.Size(855, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpTopicProvider.SetHelpFile(this.barDockControlLeft, "");
            this.helpTopicProvider.SetHelpTopic(this.barDockControlLeft, "");
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 525);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.helpTopicProvider.SetHelpFile(this.barDockControlRight, "");
            this.helpTopicProvider.SetHelpTopic(this.barDockControlRight, "");
            this.barDockControlRight.Location = new System.Drawing.Point(855, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 525);
            // 
            // dockManager
            // 
            this.dockManager.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerRight});
            this.dockManager.Form = this;
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // hideContainerRight
            // 
            this.hideContainerRight.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.hideContainerRight.Controls.Add(this.dockPanelHistory);
            this.hideContainerRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.helpTopicProvider.SetHelpFile(this.hideContainerRight, "");
            this.helpTopicProvider.SetHelpTopic(this.hideContainerRight, "");
            this.hideContainerRight.Location = new System.Drawing.Point(836, 31);
            this.hideContainerRight.Name = "hideContainerRight";
            this.hideContainerRight.Size = new System.Drawing.Size(19, 525);
            // 
            // dockPanelHistory
            // 
            this.dockPanelHistory.Controls.Add(this.dockPanel1_Container);
            this.dockPanelHistory.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.helpTopicProvider.SetHelpFile(this.dockPanelHistory, "");
            this.helpTopicProvider.SetHelpTopic(this.dockPanelHistory, "");
            this.dockPanelHistory.ID = new System.Guid("bc36420c-d038-4ce0-b28a-79b065ca627e");
            this.dockPanelHistory.Location = new System.Drawing.Point(0, 0);
            this.dockPanelHistory.Name = "dockPanelHistory";
            this.dockPanelHistory.OriginalSize = new System.Drawing.Size(252, 200);
            this.dockPanelHistory.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelHistory.SavedIndex = 0;
            this.dockPanelHistory.Size = new System.Drawing.Size(252, 525);
            this.dockPanelHistory.Text = "Discovery History";
            this.dockPanelHistory.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            this.dockPanelHistory.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.dockPanelHistory_VisibilityChanged);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.detailedHistory);
            this.helpTopicProvider.SetHelpFile(this.dockPanel1_Container, "");
            this.helpTopicProvider.SetHelpTopic(this.dockPanel1_Container, "");
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(244, 498);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // detailedHistory
            // 
            this.detailedHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailedHistory.Location = new System.Drawing.Point(0, 0);
            this.detailedHistory.Name = "detailedHistory";
            this.detailedHistory.Size = new System.Drawing.Size(244, 498);
            this.detailedHistory.SliderContainer = null;
            this.detailedHistory.TabIndex = 0;
            // 
            // m_grid
            // 
            this.m_grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.m_grid.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.m_grid.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.m_grid.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.m_grid.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.helpTopicProvider.SetHelpFile(this.m_grid, "");
            this.helpTopicProvider.SetHelpTopic(this.m_grid, "");
            this.m_grid.Location = new System.Drawing.Point(0, 0);
            this.m_grid.MainView = this.m_gridView;
            this.m_grid.Name = "m_grid";
            this.m_grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.imageCombo});
            this.m_grid.Size = new System.Drawing.Size(836, 525);
            this.m_grid.TabIndex = 6;
            this.m_grid.UseEmbeddedNavigator = true;
            this.m_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView});
            // 
            // m_gridView
            // 
            this.m_gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_colCredsSaved,
            this.m_colHasVulnerability,
            this.m_colStatus,
            this.m_colName,
            this.m_colIPAddress,
            this.m_colDomain,
            this.m_colVersionName,
            this.m_colVersion,
            this.m_colServerServicePack,
            this.m_colServerEdition,
            this.m_colPort,
            this.m_colOSVersion,
            this.m_colCompDescription,
            this.m_colLSEngineVersion,
            this.m_colMethod});
            this.m_gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.m_gridView.GridControl = this.m_grid;
            this.m_gridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "({0} items)")});
            this.m_gridView.Name = "m_gridView";
            this.m_gridView.OptionsBehavior.Editable = false;
            this.m_gridView.OptionsDetail.EnableMasterViewMode = false;
            this.m_gridView.OptionsDetail.ShowDetailTabs = false;
            this.m_gridView.OptionsDetail.SmartDetailExpand = false;
            this.m_gridView.OptionsView.ShowIndicator = false;
            this.m_gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.m_gridView_CustomUnboundColumnData);
            this.m_gridView.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.m_gridView_CustomDrawGroupRow);
            this.m_gridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.m_gridView_CustomColumnSort);
            this.m_gridView.CustomColumnGroup += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.m_gridView_CustomColumnGroup);
            this.m_gridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.m_gridView_RowCellClick);
            this.m_gridView.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.m_gridView_CustomDrawColumnHeader);
            // 
            // m_colCredsSaved
            // 
            this.m_colCredsSaved.Caption = "Credentials Saved";
            this.m_colCredsSaved.ColumnEdit = this.imageCombo;
            this.m_colCredsSaved.FieldName = "HasCreds";
            this.m_colCredsSaved.Name = "m_colCredsSaved";
            this.m_colCredsSaved.OptionsColumn.AllowEdit = false;
            this.m_colCredsSaved.OptionsColumn.AllowFocus = false;
            this.m_colCredsSaved.OptionsColumn.AllowSize = false;
            this.m_colCredsSaved.OptionsColumn.FixedWidth = true;
            this.m_colCredsSaved.OptionsColumn.ReadOnly = true;
            this.m_colCredsSaved.OptionsColumn.ShowCaption = false;
            this.m_colCredsSaved.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Equals;
            this.m_colCredsSaved.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.m_colCredsSaved.ToolTip = "Credentials was saved";
            this.m_colCredsSaved.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.m_colCredsSaved.Visible = true;
            this.m_colCredsSaved.VisibleIndex = 1;
            this.m_colCredsSaved.Width = 20;
            // 
            // imageCombo
            // 
            this.imageCombo.AutoHeight = false;
            this.imageCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageCombo.Name = "imageCombo";
            this.imageCombo.SmallImages = this.imageCollectionGrid;
            // 
            // imageCollectionGrid
            // 
            this.imageCollectionGrid.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionGrid.ImageStream")));
            // 
            // m_colHasVulnerability
            // 
            this.m_colHasVulnerability.Caption = "Has vulnerability";
            this.m_colHasVulnerability.ColumnEdit = this.imageCombo;
            this.m_colHasVulnerability.FieldName = "Vulnerability";
            this.m_colHasVulnerability.Name = "m_colHasVulnerability";
            this.m_colHasVulnerability.OptionsColumn.AllowEdit = false;
            this.m_colHasVulnerability.OptionsColumn.AllowFocus = false;
            this.m_colHasVulnerability.OptionsColumn.AllowSize = false;
            this.m_colHasVulnerability.OptionsColumn.FixedWidth = true;
            this.m_colHasVulnerability.OptionsColumn.ReadOnly = true;
            this.m_colHasVulnerability.OptionsColumn.ShowCaption = false;
            this.m_colHasVulnerability.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.m_colHasVulnerability.ToolTip = "Has vulnerability";
            this.m_colHasVulnerability.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.m_colHasVulnerability.Visible = true;
            this.m_colHasVulnerability.VisibleIndex = 2;
            this.m_colHasVulnerability.Width = 20;
            // 
            // m_colStatus
            // 
            this.m_colStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.m_colStatus.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.m_colStatus.Caption = "Discovery Status";
            this.m_colStatus.ColumnEdit = this.imageCombo;
            this.m_colStatus.FieldName = "Status";
            this.m_colStatus.Name = "m_colStatus";
            this.m_colStatus.OptionsColumn.AllowEdit = false;
            this.m_colStatus.OptionsColumn.AllowFocus = false;
            this.m_colStatus.OptionsColumn.AllowSize = false;
            this.m_colStatus.OptionsColumn.FixedWidth = true;
            this.m_colStatus.OptionsColumn.ReadOnly = true;
            this.m_colStatus.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.m_colStatus.ToolTip = "Discovery status";
            this.m_colStatus.Visible = true;
            this.m_colStatus.VisibleIndex = 0;
            this.m_colStatus.Width = 20;
            // 
            // m_colName
            // 
            this.m_colName.Caption = "Name";
            this.m_colName.FieldName = "FullName";
            this.m_colName.Name = "m_colName";
            this.m_colName.OptionsColumn.AllowEdit = false;
            this.m_colName.OptionsColumn.AllowFocus = false;
            this.m_colName.OptionsColumn.ReadOnly = true;
            this.m_colName.Visible = true;
            this.m_colName.VisibleIndex = 3;
            this.m_colName.Width = 110;
            // 
            // m_colIPAddress
            // 
            this.m_colIPAddress.Caption = "IP Address";
            this.m_colIPAddress.FieldName = "IPAddress";
            this.m_colIPAddress.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.m_colIPAddress.Name = "m_colIPAddress";
            this.m_colIPAddress.OptionsColumn.AllowEdit = false;
            this.m_colIPAddress.OptionsColumn.AllowFocus = false;
            this.m_colIPAddress.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.m_colIPAddress.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.m_colIPAddress.OptionsColumn.ReadOnly = true;
            this.m_colIPAddress.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.m_colIPAddress.Visible = true;
            this.m_colIPAddress.VisibleIndex = 4;
            this.m_colIPAddress.Width = 82;
            // 
            // m_colDomain
            // 
            this.m_colDomain.Caption = "Domain";
            this.m_colDomain.FieldName = "Domain";
            this.m_colDomain.Name = "m_colDomain";
            this.m_colDomain.OptionsColumn.AllowEdit = false;
            this.m_colDomain.OptionsColumn.AllowFocus = false;
            this.m_colDomain.OptionsColumn.ReadOnly = true;
            this.m_colDomain.Visible = true;
            this.m_colDomain.VisibleIndex = 5;
            this.m_colDomain.Width = 79;
            // 
            // m_colVersionName
            // 
            this.m_colVersionName.Caption = "Version";
            this.m_colVersionName.FieldName = "VersionName";
            this.m_colVersionName.Name = "m_colVersionName";
            this.m_colVersionName.OptionsColumn.AllowEdit = false;
            this.m_colVersionName.OptionsColumn.AllowFocus = false;
            this.m_colVersionName.OptionsColumn.ReadOnly = true;
            this.m_colVersionName.Visible = true;
            this.m_colVersionName.VisibleIndex = 6;
            this.m_colVersionName.Width = 45;
            // 
            // m_colVersion
            // 
            this.m_colVersion.Caption = "Build";
            this.m_colVersion.FieldName = "Version";
            this.m_colVersion.Name = "m_colVersion";
            this.m_colVersion.OptionsColumn.AllowEdit = false;
            this.m_colVersion.OptionsColumn.AllowFocus = false;
            this.m_colVersion.OptionsColumn.ReadOnly = true;
            this.m_colVersion.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.m_colVersion.Visible = true;
            this.m_colVersion.VisibleIndex = 7;
            this.m_colVersion.Width = 45;
            // 
            // m_colServerServicePack
            // 
            this.m_colServerServicePack.Caption = "SP";
            this.m_colServerServicePack.FieldName = "GeneralInformation.ProductServicePack";
            this.m_colServerServicePack.Name = "m_colServerServicePack";
            this.m_colServerServicePack.OptionsColumn.AllowEdit = false;
            this.m_colServerServicePack.OptionsColumn.AllowFocus = false;
            this.m_colServerServicePack.OptionsColumn.ReadOnly = true;
            this.m_colServerServicePack.Visible = true;
            this.m_colServerServicePack.VisibleIndex = 8;
            this.m_colServerServicePack.Width = 30;
            // 
            // m_colServerEdition
            // 
            this.m_colServerEdition.Caption = "Edition";
            this.m_colServerEdition.FieldName = "GeneralInformation.ProductEdition";
            this.m_colServerEdition.Name = "m_colServerEdition";
            this.m_colServerEdition.OptionsColumn.AllowEdit = false;
            this.m_colServerEdition.OptionsColumn.AllowFocus = false;
            this.m_colServerEdition.OptionsColumn.ReadOnly = true;
            this.m_colServerEdition.Visible = true;
            this.m_colServerEdition.VisibleIndex = 9;
            this.m_colServerEdition.Width = 40;
            // 
            // m_colPort
            // 
            this.m_colPort.Caption = "Port";
            this.m_colPort.FieldName = "PortNumber";
            this.m_colPort.Name = "m_colPort";
            this.m_colPort.OptionsColumn.AllowEdit = false;
            this.m_colPort.OptionsColumn.AllowFocus = false;
            this.m_colPort.OptionsColumn.ReadOnly = true;
            this.m_colPort.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.m_colPort.Visible = true;
            this.m_colPort.VisibleIndex = 10;
            this.m_colPort.Width = 36;
            // 
            // m_colOSVersion
            // 
            this.m_colOSVersion.Caption = "OS";
            this.m_colOSVersion.FieldName = "WindowsName";
            this.m_colOSVersion.Name = "m_colOSVersion";
            this.m_colOSVersion.OptionsColumn.AllowEdit = false;
            this.m_colOSVersion.OptionsColumn.AllowFocus = false;
            this.m_colOSVersion.OptionsColumn.ReadOnly = true;
            this.m_colOSVersion.Visible = true;
            this.m_colOSVersion.VisibleIndex = 11;
            this.m_colOSVersion.Width = 60;
            // 
            // m_colCompDescription
            // 
            this.m_colCompDescription.Caption = "Description";
            this.m_colCompDescription.FieldName = "ComputerDescription";
            this.m_colCompDescription.Name = "m_colCompDescription";
            this.m_colCompDescription.OptionsColumn.AllowEdit = false;
            this.m_colCompDescription.OptionsColumn.AllowFocus = false;
            this.m_colCompDescription.OptionsColumn.ReadOnly = true;
            this.m_colCompDescription.Visible = true;
            this.m_colCompDescription.VisibleIndex = 12;
            this.m_colCompDescription.Width = 110;
            // 
            // m_colLSEngineVersion
            // 
            this.m_colLSEngineVersion.Caption = "LiteSpeed";
            this.m_colLSEngineVersion.FieldName = "LiteSpeed";
            this.m_colLSEngineVersion.Name = "m_colLSEngineVersion";
            this.m_colLSEngineVersion.OptionsColumn.AllowEdit = false;
            this.m_colLSEngineVersion.OptionsColumn.AllowFocus = false;
            this.m_colLSEngineVersion.OptionsColumn.ReadOnly = true;
            this.m_colLSEngineVersion.Visible = true;
            this.m_colLSEngineVersion.VisibleIndex = 13;
            this.m_colLSEngineVersion.Width = 54;
            // 
            // m_colMethod
            // 
            this.m_colMethod.Caption = "Discovery";
            this.m_colMethod.FieldName = "Method";
            this.m_colMethod.Name = "m_colMethod";
            this.m_colMethod.OptionsColumn.AllowEdit = false;
            this.m_colMethod.OptionsColumn.AllowFocus = false;
            this.m_colMethod.OptionsColumn.ReadOnly = true;
            this.m_colMethod.Visible = true;
            this.m_colMethod.VisibleIndex = 14;
            this.m_colMethod.Width = 63;
            // 
            // m_colStatusText
            // 
            this.m_colStatusText.Caption = "Status";
            this.m_colStatusText.FieldName = "StatusText";
            this.m_colStatusText.Name = "m_colStatusText";
            this.m_colStatusText.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // m_colCredsSavedText
            // 
            this.m_colCredsSavedText.Caption = "Creds. saved";
            this.m_colCredsSavedText.FieldName = "HasCredsText";
            this.m_colCredsSavedText.Name = "m_colCredsSavedText";
            this.m_colCredsSavedText.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // m_colHasVulnerabilityText
            // 
            this.m_colHasVulnerabilityText.Caption = "Has vulnerability";
            this.m_colHasVulnerabilityText.FieldName = "VulnerabilityText";
            this.m_colHasVulnerabilityText.Name = "m_colHasVulnerabilityText";
            this.m_colHasVulnerabilityText.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // panelGridContainer
            // 
            this.panelGridContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelGridContainer.Controls.Add(this.m_grid);
            this.panelGridContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpTopicProvider.SetHelpFile(this.panelGridContainer, "");
            this.helpTopicProvider.SetHelpTopic(this.panelGridContainer, "");
            this.panelGridContainer.Location = new System.Drawing.Point(0, 31);
            this.panelGridContainer.Name = "panelGridContainer";
            this.panelGridContainer.Size = new System.Drawing.Size(836, 525);
            this.panelGridContainer.TabIndex = 12;
            // 
            // MainControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelGridContainer);
            this.Controls.Add(this.hideContainerRight);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.helpTopicProvider.SetHelpFile(this, "");
            this.helpTopicProvider.SetHelpTopic(this, "");
            this.Name = "MainControl";
            this.Size = new System.Drawing.Size(855, 556);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.hideContainerRight.ResumeLayout(false);
            this.dockPanelHistory.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGridContainer)).EndInit();
            this.panelGridContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public MainControl()
        {
            // Must run first, because every following line uses fields that it creates.
            InitializeComponent();

            helpTopicProvider.SetHelpFile(this, "SQLServerDiscovery.chm");
            helpTopicProvider.SetHelpTopic(this, "SQL_Discovery.htm");
            
            // The history slider opens over the grid panel; while it is open all commands are
            // disabled, and closing it recomputes their state.
            detailedHistory.SliderContainer = panelGridContainer;
            detailedHistory.SliderShow += disableAllSatates;
            detailedHistory.SliderClose += refreshAllStates;

            // Builds a composite glyph for the Connect button from two named images in the shared
            // image list and uses the index returned for the combination.
            ImageList.ImageCollection imgList = GlobalComponent.Instance.ImageList.Images;
            int connectionIco = imgList.IndexOfKey("ConnectionLow");
            int createDbObjectIco = imgList.IndexOfKey("CreateDbObject");
            int resultIndex = CompositeImageManager.CompositeImageIndex(connectionIco, createDbObjectIco);
            barBtnNewConnection.Glyph = imgList[resultIndex];

            btnHistory.Glyph = imgList["History"];

            // Restores the saved group-panel setting, which barBtnGroupBox_ItemClick writes back
            // when toggled.
            m_gridView.OptionsView.ShowGroupPanel = DiscoveryOptions.Instance.ShowGroupPanel;
            detailedHistory.DiscoveryHistorySelected += detailedHistory_DiscoveryHistorySelected;

            // The status bar items are public so the host can place them. They must exist before
            // setStatusBarItems writes their captions just below.
            BarStaticItemDateDiscovery = new BarStaticItem();
            BarStaticItemServerNew = new BarStaticItem();
            BarStaticItemServerChanged = new BarStaticItem();
            BarStaticItemServerUnchanged = new BarStaticItem();
            BarStaticItemServerMissed = new BarStaticItem();

            // With null it shows the "no discovery" caption, with counts taken from a fresh
            // DiscoveryHeader.
            setStatusBarItems(null);

            // With no document yet, only New Discovery, Group Box and Find Panel end up enabled,
            // because the grid has no rows.
            refreshAllStates();            

            // The combo items below refer to images by their position in imageCollectionGrid, so
            // this order ties each image to its item.
            imageCollectionGrid.Images.Add(Properties.Resources.srv_new);
            imageCollectionGrid.Images.Add(Properties.Resources.srv_changed);
            imageCollectionGrid.Images.Add(Properties.Resources.srv_missing);
            imageCollectionGrid.Images.Add(Properties.Resources.srv_unchanged);
            imageCollectionGrid.Images.Add(Properties.Resources.LoginSaved);
            imageCollectionGrid.Images.Add(Properties.Resources.LoginWarning);

            // Each item maps a cell value to a caption and an image index. The four status values
            // serve the Status column, while the plain integers 4 and 5 match what
            // m_gridView_CustomUnboundColumnData returns for HasCreds and Vulnerability. The -1 it
            // returns otherwise matches no item.
            imageCombo.Items.Add(new ImageComboBoxItem(Resources.New, ServerStatusEnum.New, 0));
            imageCombo.Items.Add(new ImageComboBoxItem(Resources.Changed, ServerStatusEnum.Changed, 1));
            imageCombo.Items.Add(new ImageComboBoxItem(Resources.Missing, ServerStatusEnum.Missing, 2));
            imageCombo.Items.Add(new ImageComboBoxItem(Resources.Unchanged, ServerStatusEnum.Unchanged, 3));
            imageCombo.Items.Add(new ImageComboBoxItem(Resources.CredsWasSaved, 4, 4));
            imageCombo.Items.Add(new ImageComboBoxItem(Resources.PasswordIsVulnerable, 5, 5));
        }

        #region events handlers

        private void barBtnNewDiscovery_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CreateNewDocument();
        }

        private void barBtnChangeDiscovery_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChangeDiscoveryDocument();
        }

        private void barBtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Rediscover();
        }

        #endregion

        #region public

        /// <summary>
        /// checkForSaved lets the user save, discard or cancel pending changes first. The new
        /// document only becomes current if the wizard is not canceled.
        /// </summary>
        public void CreateNewDocument()
        {
            if (!checkForSaved()) return;

            DiscoveryDocument ssDoc = new DiscoveryDocument();
            runDiscoveryWizard(ssDoc, ssDoc.LastDiscovery, Resources.NewDiscovery);
        }

        /// <summary>
        /// The wizard edits a copy of the last run, so canceling leaves the document untouched.
        /// Requires a current document; the button is enabled only when ChangeDiscoveryEnable
        /// holds.
        /// </summary>
        public void ChangeDiscoveryDocument()
        {
            Discovery disco = new Discovery(m_currentDocument.LastDiscovery);
            runDiscoveryWizard(m_currentDocument, disco, Resources.ChangeDiscovery);
        }

        /// <summary>
        /// Commands stay disabled until the wizard's WizardClosed callback reaches applyDiscovery,
        /// which re-enables them whether or not the user canceled.
        /// </summary>
        private void runDiscoveryWizard(DiscoveryDocument doc, Discovery disco, string caption)
        {
            m_enabled = false;

            WizardControl wizard = new WizardControl();
            wizard.WizardClosed += canceled => applyDiscovery(doc, disco, canceled);
            wizard.Run(this, disco, caption);
        }

        /// <summary>
        /// Same flow as the wizard, but it reruns a copy of the last run's settings through
        /// RediscoverControl and always targets the current document.
        /// </summary>
        public void Rediscover()
        {
            m_enabled = false;

            Discovery disco = new Discovery(m_currentDocument.LastDiscovery);
            RediscoverControl redisc = new RediscoverControl();
            redisc.Closed += canceled => applyDiscovery(m_currentDocument, disco, canceled);
            redisc.Run(this, disco);
        }

        /// <summary>
        /// On success, doc becomes the current document; for a new discovery this replaces the
        /// previous one. The run is appended and the history pane is rebuilt. The busy flag and
        /// button states are restored on every path, including cancel.
        /// </summary>
        private void applyDiscovery(DiscoveryDocument doc, Discovery disco, bool canceled)
        {
            if (!canceled)
            {
                m_currentDocument = doc;
                m_currentDocument.AddDiscovery(disco);
                detailedHistory.FillHistory(m_currentDocument);
            }

            m_enabled = true;
            refreshAllStates();
        }

        /// <summary>
        /// A non-null header loads that run into the document and shows it. Null clears the grid,
        /// and the button refresh runs after the DataSource is cleared, so commands that need rows
        /// see a row count of zero.
        /// </summary>
        private void detailedHistory_DiscoveryHistorySelected(DiscoveryHeader discoveryHeader)
        {
            if (discoveryHeader != null)
            {
                m_currentDocument.LoadDiscovery(discoveryHeader);
                setServerList(discoveryHeader.Discovery);
            }
            else
            {
                m_grid.DataSource = null;
                refreshAllStates();
                setStatusBarItems(null);
            }
        }

        /// <summary>
        /// Remembers the run so that the filter buttons can rebuild the list later without
        /// reloading it.
        /// </summary>
        private void setServerList(Discovery discovery)
        {
            m_currentDiscovery = discovery;
            // Sorts by name only when the user has not chosen a sort, so a user's sort survives
            // filter changes and reloads.
            if (m_gridView.SortInfo.Count == 0)
                m_gridView.SortInfo.Add(m_colName, ColumnSortOrder.Ascending);

            // With all four filters on, the run's own list is bound directly. RefreshDataSource
            // makes the grid reread it, even when the same list object was already bound.
            if (barBtnShowNew.Checked && barBtnShowChanged.Checked && barBtnShowMissing.Checked && barBtnShowUnchanged.Checked)
            {
                m_grid.DataSource = discovery.FoundInstances;
                m_grid.RefreshDataSource();
            }
            else
            {
                // Otherwise builds a new list holding only instances whose status button is
                // checked. With only Show New unchecked, for example, New instances are left out
                // and the other three kinds remain.
                SqlServerInfoCollection instances = new SqlServerInfoCollection();

                foreach (SqlServerInfo instance in discovery.FoundInstances)
                    if ((instance.Status == ServerStatusEnum.Missing && barBtnShowMissing.Checked)      ||
                        (instance.Status == ServerStatusEnum.New && barBtnShowNew.Checked)              ||
                        (instance.Status == ServerStatusEnum.Unchanged && barBtnShowUnchanged.Checked)  ||
                        (instance.Status == ServerStatusEnum.Changed && barBtnShowChanged.Checked))
                        instances.Add(instance);

                m_grid.DataSource = instances;
            }

            // Buttons are recomputed after binding because several depend on the new row count.
            setStatusBarItems(discovery.DiscoveryHeader);
            refreshAllStates();

            // Reapplies the saved column-width mode; both helpers write the option only when it
            // actually changes.
            if (DiscoveryOptions.Instance.FitColumnsToScreen)
                fitColumnsToWindow();
            else
                fitColumnsToContents();
        }

        /// <summary>
        /// Toggles the group panel and persists the choice so the constructor restores it next
        /// time.
        /// </summary>
        private void barBtnGroupBox_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_gridView.OptionsView.ShowGroupPanel = !m_gridView.OptionsView.ShowGroupPanel;
            DiscoveryOptions.Instance.ShowGroupPanel = m_gridView.OptionsView.ShowGroupPanel;
            DiscoveryOptions.SaveDiscoveryOptions();
        }

        /// <summary>
        /// Toggles the find panel; unlike the group panel, this state is not saved.
        /// </summary>
        private void barBtnFindPanel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_gridView.IsFindPanelVisible)
                m_gridView.HideFindPanel();
            else
                m_gridView.ShowFindPanel();
        }

        private void btnHistory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Any state other than Visible, including the initial AutoHide, switches the panel to
            // Visible; Visible switches it to Hidden.
            dockPanelHistory.Visibility = dockPanelHistory.Visibility == DockVisibility.Visible ? DockVisibility.Hidden : DockVisibility.Visible;
        }

        /// <summary>
        /// Stores whether the panel is fully visible; both AutoHide and Hidden are saved as false.
        /// </summary>
        private void dockPanelHistory_VisibilityChanged(object sender, DevExpress.XtraBars.Docking.VisibilityChangedEventArgs e)
        {
            DiscoveryOptions.Instance.ShowHistoryPane = e.Visibility == DockVisibility.Visible;
            DiscoveryOptions.SaveDiscoveryOptions();
        }

        /// <summary>
        /// Called by the host to restore the history pane. It shows the pane only when the option
        /// is on, and detaches the handler during the change so restoring does not trigger another
        /// save of the options.
        /// </summary>
        public void SetHistoryVisibility()
        {
            if (!DiscoveryOptions.Instance.ShowHistoryPane)
                return;

            dockPanelHistory.VisibilityChanged -= dockPanelHistory_VisibilityChanged;
            dockPanelHistory.Visibility = DockVisibility.Visible;
            dockPanelHistory.VisibilityChanged += dockPanelHistory_VisibilityChanged;
        }

        private void barBtnNewConnection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The focused row is null when the grid is empty; createToadConnection returns early
            // in that case.
            SqlServerInfo instance = (SqlServerInfo)m_gridView.GetFocusedRow();
            createToadConnection(instance);
        }

        private void m_gridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // Only a left double-click on a row opens a connection.
            if (e.Clicks == 2 && e.Button == MouseButtons.Left)
            {
                SqlServerInfo instance = (SqlServerInfo)m_gridView.GetRow(e.RowHandle);
                createToadConnection(instance);
            }
        }

        /// <summary>
        /// Builds a connection request from the instance, copying the instance's
        /// Windows-authentication flag and its host name.
        /// </summary>
        private void createToadConnection(SqlServerInfo srv)
        {
            if (srv == null)
                return;

            ConnectMediator item = (ConnectMediator)Quest.Toad.Plugin.Plugin.CreateConnectionMediator("SqlServer");
            item.HostName = srv.FullName;
            item.WindowsAuthentication = srv.DbaWinAuth;
            // A login and password are copied, and marked to be saved, only when the instance has
            // a stored login.
            if (!string.IsNullOrEmpty(srv.DbaLogin))
            {
                item.UserName = srv.DbaLogin;
                item.Password = srv.DbaPassword;
                item.SavePassword = true;
            }
            item.GroupPath = Provider.Instance(item.ProviderType).DisplayName;
            // An already open connection to the same target is reported and not opened again.
            if (ConnectionHierarchy.FindFirstConnection(item) != null) // If exists
            {
                ConfirmationForm.Show(Resources.ConnectionAlreadyOpen);
                return;
            }
            // A connection already stored in the hierarchy is connected directly; otherwise the
            // properties dialog opens on a single tab so the user can complete the details.
            if (Global.ConnHierarchy.Find(item, true) != null)// if saved
            {
                ConnectionFacade.GetConnection(item, true);
            }
            else
            {
                ConnectionPropertiesForm.ShowDialog(item, ConnectionFormStyle.OneTab);
            }
        }

        private void barBtnCheck_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_enabled = false;
            // The check receives the list currently bound to the grid, so it sees only rows that
            // pass the status filters, along with the run's SQL logins. Commands stay disabled
            // until its Close callback runs.
            VulnerabilityCheckControl check = new VulnerabilityCheckControl((SqlServerInfoCollection)m_grid.DataSource, m_currentDiscovery.SQLLogins, m_currentDiscovery);
            check.Close += checkControl_Close;
            check.Run(this);
        }

        /// <summary>
        /// When the check reports changes, the document is marked changed so checkForSaved will
        /// prompt. RefreshData recomputes the unbound icon columns so the new results appear.
        /// </summary>
        private void checkControl_Close(bool changed)
        {
            if (changed)
            {
                m_currentDocument.Changed = true;
                m_gridView.RefreshData();
            }

            m_enabled = true;
        }

        /// <summary>
        /// Used while the history slider is open, so no command can change the document underneath
        /// it.
        /// </summary>
        private void disableAllSatates()
        {
            barBtnNewDiscovery.Enabled = false;
            barBtnChangeDiscovery.Enabled = false;
            barBtnRefresh.Enabled = false;
            barBtnFitToContents.Enabled = false;
            barBtnFitToWindow.Enabled = false;
            barBtnShowChanged.Enabled = false;
            barBtnGroupBox.Enabled = false;
            barBtnFindPanel.Enabled = false;
            barBtnShowMissing.Enabled = false;
            barBtnShowNew.Enabled = false;
            barBtnShowUnchanged.Enabled = false;
            barBtnCheck.Enabled = false;
            barBtnNewConnection.Enabled = false;
        }

        /// <summary>
        /// Computes every button from three inputs: the busy flag, whether a document with a run
        /// exists, and the view's row count. For example, unchecking all four filters leaves zero
        /// rows, which disables export, connect and the check. The filter buttons stay enabled so
        /// the user can turn them back on.
        /// </summary>
        private void refreshAllStates()
        {
            barBtnNewDiscovery.Enabled = NewDiscoveryEnable;
            barBtnChangeDiscovery.Enabled = ChangeDiscoveryEnable;
            barBtnRefresh.Enabled = ChangeDiscoveryEnable;
            barBtnFitToContents.Enabled = barBtnFitToWindow.Enabled = barMenuExport.Enabled = barBtnNewConnection.Enabled = barBtnCheck.Enabled = m_gridView.RowCount > 0;
            barBtnGroupBox.Enabled = true;
            barBtnFindPanel.Enabled = true;
            barBtnShowChanged.Enabled = barBtnShowMissing.Enabled = barBtnShowNew.Enabled = barBtnShowUnchanged.Enabled = m_currentDocument != null && m_currentDocument.LastDiscovery != null;
        }

        private void barBtnFitToWindow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            fitColumnsToWindow();
        }

        /// <summary>
        /// Auto width squeezes all columns into the visible width. The option is written only when
        /// it changes, because setServerList calls this on every reload.
        /// </summary>
        private void fitColumnsToWindow()
        {
            m_gridView.OptionsView.ColumnAutoWidth = true;

            if (!DiscoveryOptions.Instance.FitColumnsToScreen)
            {
                DiscoveryOptions.Instance.FitColumnsToScreen = true;
                DiscoveryOptions.SaveDiscoveryOptions();
            }
        }

        private void barBtnFitToContents_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            fitColumnsToContents();
        }

        /// <summary>
        /// Starts at index 3 to skip the first three columns in the collection: the fixed 20-pixel
        /// credentials, vulnerability and status icon columns. Those keep their width while the
        /// rest are sized to their contents.
        /// </summary>
        private void fitColumnsToContents()
        {
            m_gridView.OptionsView.ColumnAutoWidth = false;
            for (int i = 3; i < m_gridView.Columns.Count; i++)
                m_gridView.Columns[i].BestFit();

            if (DiscoveryOptions.Instance.FitColumnsToScreen)
            {
                DiscoveryOptions.Instance.FitColumnsToScreen = false;
                DiscoveryOptions.SaveDiscoveryOptions();
            }
        }

        /// <summary>
        /// Created in the constructor and filled by setStatusBarItems; the host decides where they
        /// appear.
        /// </summary>
        public BarStaticItem BarStaticItemDateDiscovery { get; set; }
        public BarStaticItem BarStaticItemServerNew { get; set; }
        public BarStaticItem BarStaticItemServerChanged { get; set; }
        public BarStaticItem BarStaticItemServerUnchanged { get; set; }
        public BarStaticItem BarStaticItemServerMissed { get; set; }

        /// <summary>
        /// A null header shows the "no discovery" caption, with counts from an empty header.
        /// Otherwise the caption includes the run's date formatted by DiscoveryDateTime.ToString in
        /// the current culture.
        /// </summary>
        private void setStatusBarItems(DiscoveryHeader discoveryHeader)
        {
            string dateCaption = string.Empty;
            if (discoveryHeader == null)
            {
                dateCaption = Resources.NoDiscovery;
                discoveryHeader = new DiscoveryHeader();
            }
            else
                dateCaption = string.Format(Resources.DiscoveredAt, discoveryHeader.DiscoveryDateTime.ToString());

            BarStaticItemDateDiscovery.Caption = dateCaption;

            BarStaticItemServerNew.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            BarStaticItemServerNew.Glyph = Properties.Resources.srv_new;
            // The spaces pad each count away from its glyph and from the next item.
            BarStaticItemServerNew.Caption = string.Format(" {0}  ", discoveryHeader.InstanceCountNew);
            BarStaticItemServerNew.Hint = Resources.NewServers;

            BarStaticItemServerChanged.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            BarStaticItemServerChanged.Glyph = Properties.Resources.srv_changed;
            BarStaticItemServerChanged.Caption = string.Format("  {0}  ", discoveryHeader.InstanceCountChanged);
            BarStaticItemServerChanged.Hint = Resources.ChangedServers;

            BarStaticItemServerUnchanged.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            BarStaticItemServerUnchanged.Glyph = Properties.Resources.srv_unchanged;
            BarStaticItemServerUnchanged.Caption = string.Format("  {0}  ", discoveryHeader.InstanceCountUnchanged);
            BarStaticItemServerUnchanged.Hint = Resources.UnchangedServers;

            BarStaticItemServerMissed.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            BarStaticItemServerMissed.Glyph = Properties.Resources.srv_missing;
            BarStaticItemServerMissed.Caption = string.Format("  {0}  ", discoveryHeader.InstanceCountMissed);
            BarStaticItemServerMissed.Hint = Resources.MissedServers;
        }

        public void DoPrint()
        {
            // Prints only the rows the view currently shows, in their displayed order, so status
            // filters and sorting carry into the report.
            PrintReport report = new PrintReport(m_currentDiscovery, getCurrentlyDisplayedRows());
            report.PrintDialog();
        }

        public void DoPrintPreview()
        {
            PrintReport report = new PrintReport(m_currentDiscovery, getCurrentlyDisplayedRows());
            report.ShowPreview();
        }

        /// <summary>
        /// Returns false when there is no document or the user cancels the save dialog. An empty
        /// name opens the dialog, and only a file chosen there is added to the recent-files list,
        /// once.
        /// </summary>
        public bool Save(string fileName)
        {
            if (m_currentDocument == null)
                return false;

            if (string.IsNullOrEmpty(fileName))
            {
                System.Windows.Forms.SaveFileDialog dialog = new SaveFileDialog();
                dialog.Title = Resources.SaveSSDiscoveryDocument;
                dialog.Filter = Resources.FilterSSDiscoveryDocumentFiles;
                dialog.RestoreDirectory = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    m_currentDocument.SaveDocument(dialog.FileName);

                    if (Global.Settings.RecentFiles.IndexOf(dialog.FileName) == -1)
                        Global.Settings.RecentFiles.Add(dialog.FileName);
                }
                else return false;
            }
            else
                m_currentDocument.SaveDocument(fileName);

            return true;
        }
        
        /// <summary>
        /// Asks about unsaved changes first, then replaces the current document with the loaded
        /// file, shows its last run and rebuilds the history pane.
        /// </summary>
        public void Open(string file)
        {
            if (!checkForSaved())
                return;

            m_currentDocument = new DiscoveryDocument();
            m_currentDocument.LoadDocument(file);
            setServerList(m_currentDocument.LastDiscovery);
            refreshAllStates();

            detailedHistory.FillHistory(m_currentDocument);
        }

        /// <summary>
        /// Returns false when the caller should stop: either the user canceled, or chose Yes but
        /// then canceled the save dialog. Choosing No returns true, and the caller goes on to
        /// discard the changes.
        /// </summary>
        private bool checkForSaved()
        {
            bool result = true;

            if (CurrentDocumentChanged)
            {
                string message = string.Empty;

                // An unsaved document has no path, so its name is taken from the parent
                // DocumentForm's title. Trailing asterisks are trimmed and the fixed prefix plus
                // one separator character are removed. For example, "SQL Server Discovery Doc1*"
                // becomes "Doc1".
                if (string.IsNullOrEmpty(m_currentDocument.DocumentFilePath))
                {
                    string title = ((DocumentForm)Parent).DocumentTitle();
                    title = title.TrimEnd('*');
                    title = title.Substring("SQL Server Discovery".Length + 1);
                    message = string.Format(Resources.SaveChangesTo, title);
                }
                else
                    message = string.Format(Resources.SaveChangesTo, Path.GetFileName(m_currentDocument.DocumentFilePath));

                DialogResult dr = ConfirmationForm.Show(ConfirmationButtons.YesNoCancel, System.Drawing.SystemIcons.Question, Resources.ModifiedFile, message);
                if (dr == DialogResult.Yes)
                {
                    // Passing an empty path makes Save show its dialog.
                    if (!Save(m_currentDocument.DocumentFilePath))
                        result = false;
                }
                else if (dr == DialogResult.Cancel)
                    result = false;
            }

            return result;
        }

        #endregion

        #region public properties

        public bool CanPrint
        {
            // Printing needs visible rows and no operation in progress.
            get { return m_gridView.RowCount > 0 && NewDiscoveryEnable; }
        }

        public bool NewDiscoveryEnable
        {
            get { return m_enabled; }
        }

        public bool ChangeDiscoveryEnable
        {
            // Changing, rerunning and saving all need a document that has at least one run, and no
            // operation in progress.
            get { return m_currentDocument != null && m_currentDocument.LastDiscovery != null && NewDiscoveryEnable; }
        }

        public bool CouldSave
        {
            get { return ChangeDiscoveryEnable; }
        }

        public string DocumentFileName
        {
            // Empty when there is no document; also empty for a document that has never been
            // saved.
            get { return m_currentDocument != null ? m_currentDocument.DocumentFilePath : string.Empty; }
        }

        public bool CurrentDocumentChanged
        {
            get { return m_currentDocument != null && m_currentDocument.Changed; }
        }

        #endregion

        /// <summary>
        /// Shared by all four status buttons; it rebuilds the grid from the remembered run, and
        /// does nothing before any run is shown.
        /// </summary>
        private void barBtnFilter_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_currentDiscovery != null)
                setServerList(m_currentDiscovery);
        }

        private void m_gridView_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // Only the two caption-less icon columns get a drawn header icon.
            if (e.Column == m_colCredsSaved)
                drawColumnIcon(Properties.Resources.LoginSaved, e);
            else if(e.Column == m_colHasVulnerability)
                drawColumnIcon(Properties.Resources.LoginWarning, e);
        }

        /// <summary>
        /// The default header is painted first and the icon drawn on top, 2 pixels right and 3 down
        /// from the corner, at its native size. Handled stops the grid from painting the header
        /// again over it.
        /// </summary>
        private void drawColumnIcon(Image icon, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            e.Painter.DrawObject(e.Info);
            Point p = e.Bounds.Location;
            p.Offset(2, 3);
            e.Graphics.DrawImageUnscaled(icon, p);
            e.Handled = true;
        }

        /// <summary>
        /// Supplies values for the unbound columns on read only; rows of any other type are left
        /// alone.
        /// </summary>
        private void m_gridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (!e.IsGetData)
                return;

            if (!(e.Row is SqlServerInfo))
                return;

            SqlServerInfo row = (SqlServerInfo)e.Row;
            switch (e.Column.FieldName)
            {
                case "Version":
                    // A version whose major part is 0 is treated as unknown and shown blank; a
                    // port of 0 is handled the same way below.
                    e.Value = row.GeneralInformation.ProductVersion.Major != 0 ? row.GeneralInformation.ProductVersion.ToString() : string.Empty;
                    break;
                case "PortNumber":
                    e.Value = row.Port != 0 ? row.Port.ToString() : string.Empty;
                    break;
                case "HasCreds":
                    // Returns 4, the saved-credentials icon, when a login is stored or Windows
                    // authentication is set; for example, Windows authentication with an empty
                    // login still gives 4. Otherwise it returns -1, which matches no combo item.
                    e.Value = string.IsNullOrEmpty(row.DbaLogin) && !row.DbaWinAuth ? -1 : 4;
                    break;
                case "Vulnerability":
                    e.Value = row.VulnerabilityPassword ? 5 : -1;
                    break;
                // The text columns repeat the icon columns' conditions as words, for use only
                // during export.
                case "HasCredsText":
                    e.Value = string.IsNullOrEmpty(row.DbaLogin) && !row.DbaWinAuth ? string.Empty : Resources.CredsWasSaved;
                    break;
                case "VulnerabilityText":
                    e.Value = !row.VulnerabilityPassword ? string.Empty : Resources.PasswordIsVulnerable;
                    break;
                case "StatusText":
                    // A status outside these four leaves the value unset.
                    switch (row.Status)
                    {
                        case ServerStatusEnum.Unchanged:
                            e.Value = Resources.Unchanged;
                            break;
                        case ServerStatusEnum.New:
                            e.Value = Resources.New;
                            break;
                        case ServerStatusEnum.Missing:
                            e.Value = Resources.Missing;
                            break;
                        case ServerStatusEnum.Changed:
                            e.Value = Resources.Changed;
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        private void m_gridView_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (info == null)
                return;

            // The group summary format prints "(1 items)" for a single row; only that exact text
            // is changed to the singular.
            info.GroupText = info.GroupText.Replace("(1 items)", "(1 item)");
        }

        /// <summary>
        /// Data row handles 0 to DataRowCount-1 follow the view's filtering and sort order, so the
        /// list matches what is on screen; group rows are not included.
        /// </summary>
        private IList<SqlServerInfo> getCurrentlyDisplayedRows()
        {
            List<SqlServerInfo> instances = new List<SqlServerInfo>();
            for (int i = 0; i < m_gridView.DataRowCount; i++)
                instances.Add((SqlServerInfo)m_gridView.GetRow(i));

            return instances;
        }

        /// <summary>
        /// Each report export passes its own export call and file mask to exportAsReport, which
        /// handles the dialog and the report.
        /// </summary>
        private void barBtnExportXls_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            exportAsReport(
                delegate(PrintReport report, string file)
                {
                    report.ExportToXls(file);
                }, Resources.ExportXLSmask);
        }

        private void barBtnExportXlsx_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            exportAsReport(
                delegate(PrintReport report, string file)
                {
                    report.ExportToXlsx(file);
                }, Resources.ExportXLSXmask);
        }

        private void barBtnExportPdf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            exportAsReport(
                delegate(PrintReport report, string file)
                {
                    report.ExportToPdf(file);
                }, Resources.ExportPDFmask);
        }

        private void barBtnExportHtml_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            exportAsReport(
                delegate(PrintReport report, string file)
                {
                    report.ExportToHtml(file);
                }, Resources.ExportHTMLmask);
        }

        /// <summary>
        /// An empty name means the dialog was canceled and nothing is exported. Otherwise a report
        /// of the displayed rows is written, and the user is then asked whether to open the file.
        /// </summary>
        private void exportAsReport(Action<PrintReport, string> export, string fileMask)
        {
            string fileName = getExportFileName(fileMask);
            if (!string.IsNullOrEmpty(fileName))
            {
                PrintReport report = new PrintReport(m_currentDiscovery, getCurrentlyDisplayedRows());
                export(report, fileName);

                askAboutOpenExportedFile(fileName);
            }
        }

        /// <summary>
        /// XML is exported from the grid view itself, with the icon columns swapped for text
        /// columns during the export. The finally block restores the layout and ends the update
        /// even if the export throws. In that case the open prompt is skipped.
        /// </summary>
        private void barBtnExportXml_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string fileName = getExportFileName(Resources.ExportXMLmask);
            if (!string.IsNullOrEmpty(fileName))
            {
                ExportXmlProvider xmlExportProvider = new ExportXmlProvider(fileName);

                prepareExportToText();
                try
                {
                    BaseExportLink link = m_gridView.CreateExportLink(xmlExportProvider);
                    link.ExportTo(true);
                }
                finally
                {
                    postExportToText();
                }

                askAboutOpenExportedFile(fileName);
            }
        }

        /// <summary>
        /// Same swap as the XML export, but using the grid's plain-text export.
        /// </summary>
        private void barBtnExportText_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string fileName = getExportFileName(Resources.ExportTXTmask);
            if (!string.IsNullOrEmpty(fileName))
            {
                prepareExportToText();
                try
                {
                    m_grid.ExportToText(fileName);
                }
                finally
                {
                    postExportToText();
                }

                askAboutOpenExportedFile(fileName);
            }
        }

        private void askAboutOpenExportedFile(string fileName)
        {
            DialogResult dr = ConfirmationForm.Show(ConfirmationsBypass.OpenFileAfterExport,
                ConfirmationButtons.YesNo, Resources.Export, Resources.DoYouWantToOpenThisFile);
            // Launching the file name opens it with the application associated with its extension.
            if (dr == DialogResult.Yes)
                System.Diagnostics.Process.Start(fileName);
        }

        /// <summary>
        /// BeginUpdate stops repainting while the columns are swapped; it is balanced by EndUpdate
        /// in postExportToText, so the two must always run as a pair. The icon columns' positions
        /// are recorded before anything moves. The text twins are then placed at those positions
        /// and the icon columns hidden with -1, so the export writes words where icons would be.
        /// </summary>
        private void prepareExportToText()
        {
            m_gridView.BeginUpdate();
            m_statusIndex = m_colStatus.VisibleIndex;
            m_credsSavedIndex = m_colCredsSaved.VisibleIndex;
            m_hasVulnerabilityIndex = m_colHasVulnerability.VisibleIndex;

            m_gridView.Columns.Add(m_colStatusText);
            m_gridView.Columns.Add(m_colCredsSavedText);
            m_gridView.Columns.Add(m_colHasVulnerabilityText);

            m_colStatusText.VisibleIndex = m_statusIndex;
            m_colCredsSavedText.VisibleIndex = m_credsSavedIndex;
            m_colHasVulnerabilityText.VisibleIndex = m_hasVulnerabilityIndex;

            m_colStatus.VisibleIndex = -1;
            m_colCredsSaved.VisibleIndex = -1;
            m_colHasVulnerability.VisibleIndex = -1;
        }

        /// <summary>
        /// Undoes prepareExportToText in reverse: the icon columns go back to their saved positions
        /// and the text twins are removed.
        /// </summary>
        private void postExportToText()
        {
            m_colStatus.VisibleIndex = m_statusIndex;
            m_colCredsSaved.VisibleIndex = m_credsSavedIndex;
            m_colHasVulnerability.VisibleIndex = m_hasVulnerabilityIndex;

            m_gridView.Columns.Remove(m_colStatusText);
            m_gridView.Columns.Remove(m_colCredsSavedText);
            m_gridView.Columns.Remove(m_colHasVulnerabilityText);

            m_gridView.EndUpdate();
        }

        /// <summary>
        /// Returns an empty string on cancel, which every caller treats as "do nothing".
        /// </summary>
        private string getExportFileName(string fileMask)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = fileMask;
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
        }

        private void m_gridView_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            handleSort(e);
        }

        /// <summary>
        /// Grouping uses the same comparison, so IP address groups also come out in numeric order.
        /// </summary>
        private void m_gridView_CustomColumnGroup(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            handleSort(e);
        }

        private void handleSort(DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            if (e.Column == m_colIPAddress)
            {
                // A missing address counts as a single zero byte, so it sorts before any non-zero
                // address and ties with 0.0.0.0.
                byte[] address1bytes = e.Value1 == null ? new byte[1] : ((System.Net.IPAddress)e.Value1).GetAddressBytes();
                byte[] address2bytes = e.Value2 == null ? new byte[1] : ((System.Net.IPAddress)e.Value2).GetAddressBytes();

                e.Result = 0;
                for (int i = 0; i < Math.Max(address1bytes.Length, address2bytes.Length); i++)
                {
                    // The shorter byte array is padded with zeros, so a 4-byte address can be
                    // compared with a 16-byte one.
                    byte address1 = i < address1bytes.Length ? address1bytes[i] : (byte)0;
                    byte address2 = i < address2bytes.Length ? address2bytes[i] : (byte)0;
                    int comparison = address1.CompareTo(address2);
                    if (comparison != 0)
                    {
                        e.Result = comparison > 0 ? 1 : -1;
                        break;
                    }
                }

                e.Handled = true;
            }
        }
    }
}
