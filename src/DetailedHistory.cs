using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Toad.Controls;
using Quest.ServerDiscovery.Engine;
using Quest.ServerDiscovery.Engine.Configuration;
using ImageResources = Quest.ServerDiscovery.UI.Properties.Resources;

namespace Quest.ServerDiscovery.UI
{
  /// <summary>
  /// A <see cref="BaseUserControl"/> containing the list of all <see cref="DiscoveryHeader"/>s
  /// that have been run in that <see cref="DiscoveryDocument"/>.
  /// </summary>
  public partial class DetailedHistory : BaseUserControl
  {
    /// <summary>
    /// The parent control for the <see cref="DiscoverySettingsControl"/>
    /// </summary>
    public Control SliderContainer { get; set; }
    
    /// <summary>
    /// Event that fires every time the settings control shows.
    /// </summary>
    public event Action SliderShow;

    /// <summary>
    /// Event that fires every time the settings control closes.
    /// </summary>
    public event Action SliderClose;

    /// <summary>
    /// The initial X pos to show the formatted text at.
    /// </summary>
    private const int INITIAL_X = 9;

    /// <summary>
    /// The <see cref="DiscoveryDocument"/> with the content to show in this control.
    /// </summary>
    private DiscoveryDocument m_discoveryDocument;

    /// <summary>
    /// Constructor
    /// </summary>
    public DetailedHistory()
    {
      InitializeComponent();
      helpTopicProvider.SetHelpFile(this, "SQLServerDiscovery.chm");
      helpTopicProvider.SetHelpTopic(this, "5");

      //sets the glyph for the options
      barBtnViewSettings.Glyph = GlobalComponent.Instance.ImageList.Images["Properties"];

      // If the history legend isn't visible, then let's collapse it.
      if (!DiscoveryOptions.Instance.ShowHistoryLegend)
      {
        // The designer height is remembered so expanding can restore it.
        m_prevLegendHeight = panelLegend.Height;
        panelLegend.Height = collapseHeight;
      }
    }

    /// <summary>
    /// Fills the history with the given document
    /// </summary>
    /// <param name="doc">The <see cref="DiscoveryDocument"/> with the content to show in this control.</param>
    public void FillHistory(DiscoveryDocument doc)
    {
      m_discoveryDocument = doc;
      // Clearing the data source first makes the grid rebind even when the document hands back the
      // same list instance as before.
      m_grid.DataSource = null;
      m_grid.DataSource = doc.DiscoveryHistoryHeaders;
      // The view is grouped by date and sorted on DiscoveryDateTime descending, so data row handle
      // 0 is the newest run. IsNewestItemSelected relies on this.
      m_gridView.FocusedRowHandle = 0;
    }

    /// <summary>
    /// If the items were cut off, leave auto-width mode and best-fit the columns; otherwise use auto-width mode.
    /// </summary>
    private void m_grid_Resize(object sender, EventArgs e)
    {
      // Auto-width is used only while every column fits. If the last column's right edge passes
      // the column panel, the columns get their natural widths instead.
      var info = m_gridView.GetViewInfo() as GridViewInfo;
      var lastColumnBounds = info.ColumnsInfo.LastColumnInfo.Bounds;
      if (lastColumnBounds.Right > info.ViewRects.ColumnPanel.Right)
      {
        m_gridView.OptionsView.ColumnAutoWidth = false;
        m_gridView.BestFitColumns();
      }
      else
      {
        m_gridView.OptionsView.ColumnAutoWidth = true;
      }
    }

    private void barBtnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (!m_gridView.IsDataRow(m_gridView.FocusedRowHandle))
	      return;

      var header = m_gridView.GetRow(m_gridView.FocusedRowHandle) as DiscoveryHeader;
      m_discoveryDocument.RemoveDiscovery(header);
      m_grid.RefreshDataSource();
      // The focused handle may stay the same after the removal, so the run now focused is passed on.
      m_gridView_FocusedRowChanged(m_gridView, new FocusedRowChangedEventArgs(DevExpress.XtraGrid.GridControl.InvalidRowHandle, m_gridView.FocusedRowHandle));
    }

    /// <summary>
    /// An event which notifies that a DiscoveryHeader has been selected
    /// </summary>
    public event Action<DiscoveryHeader> DiscoveryHistorySelected;

    private void m_gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      barBtnAddNote.Enabled = m_gridView.IsDataRow(e.FocusedRowHandle);
      // Settings and Delete stay disabled while a settings slider is open, so only one is shown at
      // a time and the run it shows cannot be removed.
      barBtnViewSettings.Enabled = barBtnAddNote.Enabled && !m_settingsShown;
      barBtnDelete.Enabled = barBtnAddNote.Enabled && !m_settingsShown;
      barBtnSetBaseline.Enabled = barBtnAddNote.Enabled;

      // When a group row or no row has focus, the header here is null, and that null is passed on
      // to subscribers.
      var header = m_gridView.GetRow(e.FocusedRowHandle) as DiscoveryHeader;
      updateBaselineButton(header);
      DiscoveryHistorySelected(header);
    }

    private void m_gridView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
    {
      var info = e.Info as GridGroupRowInfo;
      if (info == null)
        return;
      
      //this little hack removes the "s" from the count for singular
      info.GroupText = info.GroupText.Replace("(1 items)", "(1 item)");
    }

    private void m_gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
      if (e.Column.Equals(gcCountInfo))
        customDrawHistoryItem(e, m_gridView.GetRow(e.RowHandle) as DiscoveryHeader);
    }
    
    private void customDrawHistoryItem(RowCellCustomDrawEventArgs e, DiscoveryHeader disco)
    {
      //if this is the odd row, then we should add a little box around it.
      if (e.RowHandle % 2 != 0)
      {
        var boundsForOddRows = e.Bounds;
        boundsForOddRows.Inflate(1, 1);
        using (var oddRowBrush = new SolidBrush(Color.FromArgb(8, e.Appearance.ForeColor)))
          e.Graphics.FillRectangle(oddRowBrush, boundsForOddRows);
      }

      var x = e.Bounds.X + 2;
      var y = e.Bounds.Y + 5;		  				/* Line#1    */
      var textBrush = e.Appearance.GetForeBrush(e.Cache);

      var counts = disco.DiscoveryDateTime.ToShortDateString() + "     " + disco.DiscoveryDateTime.ToLongTimeString() + "      (" + disco.InstanceCountDiscovered + " " + Resources.found + ")";
      e.Graphics.DrawString(counts, e.Appearance.Font, textBrush, e.Bounds.X + SPACE_BETWEEN_COUNTS, y);

      if (disco.IsBaseline)
      {
        // The second text line starts one font height plus 6 px below the first. For example, with
        // y = 5 and FontHeight = 13, it sits at 24.
        var y2 = y + e.Appearance.FontHeight + SPACE_BETWEEN_LINES;
        e.Graphics.DrawImageUnscaled(ImageResources.ok, e.Bounds.X + 10, y2);
        using (var baselineFont = new Font(e.Appearance.Font, FontStyle.Bold))
          e.Graphics.DrawString(Resources.BaselineItem, baselineFont, textBrush, e.Bounds.X +16+ ImageResources.ok.Width, y2+1);
        // x moves to the width of the first line, so the note and settings icons are placed past
        // the date text.
        x = (int)e.Graphics.MeasureString(counts, e.Appearance.Font).Width;
      }
      else
      {
        //draw the found items
        var created = disco.InstanceCountNew != 0;
        drawCountItem(ImageResources.srv_new, disco.InstanceCountNew, created, e, ref x, y);
        var changed = disco.InstanceCountChanged != 0;
        drawCountItem(ImageResources.srv_changed, disco.InstanceCountChanged, changed, e, ref x, y);
        bool missing = disco.InstanceCountMissed != 0;
        drawCountItem(ImageResources.srv_missing, disco.InstanceCountMissed, missing, e, ref x, y);
        // Unchanged is shown bold when anything changed or went missing. New servers alone leave
        // it greyed.
        bool unchanged = changed || missing;
        drawCountItem(ImageResources.srv_unchanged, disco.InstanceCountUnchanged, unchanged, e, ref x, y);
      }

      //draw notepad item if comment string is not empty i.e. comment is present
      if (!String.IsNullOrEmpty(disco.Comment))
        e.Graphics.DrawImageUnscaled(ImageResources.Note, x + SPACE_BETWEEN_COUNTS - 2, y - 2);

      //draw settings changed IF THEY ARE DIFFERENT.
      if(disco.SettingsDiffer)
        e.Graphics.DrawImageUnscaled(ImageResources.PropertiesChanged, x + SPACE_BETWEEN_COUNTS, y + 20);
      
      //mark it as handled so that the draw doesn't do the work.
      e.Handled = true;
    }

    private int SPACE_BETWEEN_LINES = 6;
    private int SPACE_BETWEEN_COUNTS = 8;

    private void drawCountItem(Image image, int count, bool countChanged, RowCellCustomDrawEventArgs e, ref int x, int y )
    {
      // Each count item starts 8 px after the previous one.
      x = x+ SPACE_BETWEEN_COUNTS;
      var frmt = new Font(e.Appearance.Font, FontStyle.Bold);

      var textFont = countChanged ? frmt : e.Appearance.Font;
      //if the count has not been changed, then let's idicate this by greying out the image.
      image = countChanged? image : setImgOpacity(image, 0.7f);

      var y2 = y + e.Appearance.FontHeight + SPACE_BETWEEN_LINES;
      e.Graphics.DrawImageUnscaled(image, x, y2);
      x = x + image.Width + 1;
      
      // This bottom-aligns the count text with its icon. For example, a 16 px icon and a 13 px
      // font put the text 3 px lower.
      var y3 = y2 +(image.Height - e.Appearance.FontHeight);
      e.Graphics.DrawString(count.ToString(), textFont, e.Appearance.GetForeBrush(e.Cache), x, y3);
      int width1, width2;
      // Each item reserves at least the width of "000" in bold, so counts up to three digits line
      // up across rows. Wider counts push x by their width minus 8.
      width1 = (int) e.Graphics.MeasureString("000", frmt).Width;
      width2 = (int) e.Graphics.MeasureString(count.ToString(), textFont).Width;
      x = x + Math.Max(width1, width2 - SPACE_BETWEEN_COUNTS);
      frmt.Dispose();
      // The greyed copy is made for this paint alone.
      if (!countChanged)
        image.Dispose();
    }

    private static Image setImgOpacity(Image imgPic, float imgOpac)
    {
      // A new bitmap is returned on every call. The source image is left unchanged.
      var bmpPic = new Bitmap(imgPic.Width, imgPic.Height);
      Graphics gfxPic = Graphics.FromImage(bmpPic);
      var cmxPic = new ColorMatrix();
      // Matrix33 scales the alpha channel, so 0.7 draws the image at 70% opacity.
      cmxPic.Matrix33 = imgOpac;
      var iaPic = new ImageAttributes();
      iaPic.SetColorMatrix(cmxPic, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
      gfxPic.DrawImage(imgPic, new Rectangle(0, 0, bmpPic.Width, bmpPic.Height), 0, 0, imgPic.Width, imgPic.Height,
                     GraphicsUnit.Pixel, iaPic);
      gfxPic.Dispose();
      return bmpPic;
    }
		
    private void barBtnAddNote_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      editNote(m_gridView.FocusedRowHandle);
    }

    private void editNote(int rowHandle)
    {
      if (!m_gridView.IsDataRow(rowHandle))
        return;

      var header = m_gridView.GetRow(rowHandle) as DiscoveryHeader;
			
      var noteDialog = new CommentAddForm();
      noteDialog.Comment = header.Comment;
			
      if (!String.IsNullOrEmpty(header.Comment))
        noteDialog.Text = Resources.EditComment;

      if(noteDialog.ShowDialog() == DialogResult.OK)
        header.Comment = noteDialog.Comment;
      noteDialog.Dispose();
    }

    private void toolTipControllerGrid_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
      //based on http://www.devexpress.com/Support/Center/p/Q187831.aspx
      var hi = m_gridView.CalcHitInfo(e.ControlMousePosition);

      if (!m_gridView.IsDataRow(hi.RowHandle))
        return;

      var header = m_gridView.GetRow(hi.RowHandle) as DiscoveryHeader;
      // Using the row handle as the tooltip's object lets the tooltip refresh when the mouse moves
      // to another row. A null or empty comment gives no text to show.
      e.Info = new ToolTipControlInfo(hi.RowHandle, header.Comment);
    }

    /// <summary>
    /// Selects an older history item if there is one.
    /// </summary>
    public void SelectOlderHistoryItem()
    {
      // A higher row handle is an older run because of the descending date sort.
      m_gridView.FocusedRowHandle++;
    }
    
    /// <summary>
    /// Selects a newer history item if there is one.
    /// </summary>
    public void SelectNewerHistoryItem()
    {
      // A lower row handle is a newer run because of the descending date sort.
      m_gridView.FocusedRowHandle--;
    }

    /// <summary>
    /// True if the newest row is selected.
    /// </summary>
    public bool IsNewestItemSelected
    {
      get
      {
        return m_gridView.FocusedRowHandle == 0;
      }
    }

    /// <summary>
    /// True if the oldest row is selected.
    /// </summary>
    public bool IsOldestItemSelected
    {
      get
      {
        // DataSource must implement ICollection<DiscoveryHeader> or this cast throws. The last
        // data row handle is Count - 1, which is the oldest run under the descending sort.
        return m_gridView.FocusedRowHandle == ((ICollection<DiscoveryHeader>)m_grid.DataSource).Count - 1;
      }
    }
    
    #region Diff Settings -------------------------------------------------------
    
    private void m_grid_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // The hit may be a group row or empty space. showSettings ignores any handle that is not a
      // data row.
      GridHitInfo hitInfo = m_gridView.CalcHitInfo(e.Location);
      if (barBtnViewSettings.Enabled)
        showSettings(hitInfo.RowHandle);
    }

    private void barBtnViewOptions_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // This always opens the newest run (handle 0), not the focused row.
      showSettings(0);
    }

    private void showSettings(int rowHandle)
    {
      if (!m_gridView.IsDataRow(rowHandle))
        return;

      var header = m_gridView.GetRow(rowHandle) as DiscoveryHeader;

      var control = new DiscoverySettingsControl();
      var slider = new Slider(SliderContainer, control);
      control.Slider = slider;
      control.History = this;
      control.OnDiscoveryHistorySelected(header);

      // This keeps the open settings panel following the focused run. slider_Closed removes the
      // handler again, so closed panels stop receiving updates.
      DiscoveryHistorySelected += control.OnDiscoveryHistorySelected;
      // Delete is also blocked while settings are open, so the shown run cannot be removed
      // underneath them.
      barBtnViewSettings.Enabled = barBtnDelete.Enabled = false;
      m_settingsShown = true;
      slider.Closed += slider_Closed;
      slider.Show();

      if (SliderShow != null)
        SliderShow();
    }

    private void slider_Closed(object sender, EventArgs e)
    {
      m_settingsShown = false;
      barBtnViewSettings.Enabled = barBtnDelete.Enabled = true;
      var settings = (DiscoverySettingsControl)((Slider)sender).ClientControl;
      DiscoveryHistorySelected -= settings.OnDiscoveryHistorySelected;
      if (SliderClose != null)
        SliderClose();
    }
    
    private void barBtnSetBaseline_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      var prevCursor = ParentForm.Cursor;
      try
      {
        // The finally block restores the cursor even on the early return below.
        ParentForm.Cursor = Cursors.WaitCursor;
        if (!m_gridView.IsDataRow(m_gridView.FocusedRowHandle))
          return;
        
        var header = m_gridView.GetRow(m_gridView.FocusedRowHandle) as DiscoveryHeader;
        // The same button toggles the baseline. updateBaselineButton then swaps its glyph, caption
        // and hint to match the new state.
        if (header.IsBaseline)
          m_discoveryDocument.ClearBaseline(header);
        else
          m_discoveryDocument.SetBaseline(header);
        
        updateBaselineButton(header);
        // This forces a repaint so the baseline mark and counts redraw for the changed row.
        m_grid.Invalidate();
        DiscoveryHistorySelected(header);
      }
      finally
      {
        ParentForm.Cursor = prevCursor;
      }
    }
    
    private void updateBaselineButton(DiscoveryHeader header)
    {
      if (header == null)
        return;
      barBtnSetBaseline.Glyph = header.IsBaseline ? ImageResources.BaselineClear : ImageResources.BaselineSet;
      barBtnSetBaseline.Caption = header.IsBaseline ? Resources.BaselineClear : Resources.BaselineSet;
      barBtnSetBaseline.Hint = header.IsBaseline ? Resources.BaselineClearHint : Resources.BaselineSetHint;
    }

	  private void panelLegend_Paint(object sender, PaintEventArgs e)
	  {
      var font = panelLegend.Appearance.Font;
      // While disabled, the legend text is drawn at half alpha (127) to match the greyed icons.
      var color = panelLegend.Enabled ? panelLegend.ForeColor : Color.FromArgb(127, panelLegend.ForeColor);
      var textBrush = new SolidBrush(color);
      
      var x = INITIAL_X;
      var y = INITIAL_X;

      drawLegendItem(ImageResources.srv_new, Resources.NewServers, e.Graphics, font, textBrush, ref x, y);
      drawLegendItem(ImageResources.srv_changed, Resources.ChangedServers, e.Graphics, font, textBrush, ref x, y);
      x = INITIAL_X;
      // The legend has two items per row. Each row step is one icon height plus 6 px.
      y+= ImageResources.srv_new.Height+SPACE_BETWEEN_LINES;
      drawLegendItem(ImageResources.srv_missing, Resources.MissedServers, e.Graphics, font, textBrush, ref x, y);
      drawLegendItem(ImageResources.srv_unchanged, Resources.UnchangedServers, e.Graphics, font, textBrush, ref x, y);
      x = INITIAL_X;
      y+= ImageResources.srv_new.Height+SPACE_BETWEEN_LINES;
      drawLegendItem(ImageResources.PropertiesChanged, Resources.SettingsDiffer, e.Graphics, font, textBrush, ref x, y);
      textBrush.Dispose();
    }

    private void drawLegendItem(Image image, string text, Graphics g, Font font, Brush textBrush, ref int x, int y)
    {
      image = panelLegend.Enabled ? image : setImgOpacity(image, 0.5f);
      g.DrawImageUnscaled(image, x, y);
      x = x + image.Width + 2;
      g.DrawString("- " + text, font, textBrush, x, y+2);
      // The greyed copy is made for this paint alone.
      if (!panelLegend.Enabled)
        image.Dispose();
      // Each legend column has a fixed width of 92 px after the icon, so the two columns align.
      // Longer text may overlap the next item.
      x = x + 92; /* fixed width */
    }

    private bool m_settingsShown;

    private int collapseHeight
    {
      // The collapsed height leaves only the collapse button plus 2 px visible.
      get { return btnCollapse.Height + 2; }
    }

    private int m_prevLegendHeight;

    private void btnCollapse_Click(object sender, EventArgs e)
    {
      // Any height above the collapsed height counts as expanded.
      if (panelLegend.Height > collapseHeight)
      {
        m_prevLegendHeight = panelLegend.Height;
        panelLegend.Height = collapseHeight;
      }
      else
      {
        panelLegend.Height = m_prevLegendHeight;
      }

      // The legend state is saved immediately so the constructor restores it next time.
      DiscoveryOptions.Instance.ShowHistoryLegend = !panelLegend.Height.Equals(collapseHeight);
      DiscoveryOptions.SaveDiscoveryOptions();
    }

    private void btnCollapse_Paint(object sender, PaintEventArgs e)
    {
      var centerX = panelLegend.Width / 2;
      // When expanded, the three points form a downward chevron (1,1 then 2). When collapsed, y1
      // and y2 swap and it points up.
      var y1 = panelLegend.Height > collapseHeight ? 1 : 2;
      var y2 = y1 == 1 ? 2 : 1;

      // Note that the Enabled behaviour is not consistent with the color change in the
      // CommandPanel's opacitizer, which does a color transform. We need to explicitly
      // set this property in our code.
      var color = panelLegend.Enabled ? panelLegend.ForeColor : Color.FromArgb(150, panelLegend.ForeColor);
      var pen = new Pen(color);

      e.Graphics.DrawLines(pen,
        new Point[]
        {
          new Point(centerX, y1),
          new Point(centerX + 2, y1),
          new Point(centerX + 1, y2)
        });
    }
    #endregion
  }
}
