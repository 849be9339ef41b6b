// Stand-in for the DevExpress control library (not served by any registry here), built on
// System.Windows.Forms: only the members the plug-in calls, each doing its work.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public static readonly UserLookAndFeel Default = new UserLookAndFeel();
        /// <summary>
        /// Setting Style here does not raise StyleChanged, since only the internal OnStyleChanged
        /// raises it; in DevExpress, changing the style notifies the StyleChanged subscribers.
        /// </summary>
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public event EventHandler StyleChanged;

        internal void OnStyleChanged()
        {
            if (StyleChanged != null) StyleChanged(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>What gives an editor its context menus (a BarManager).</summary>
    public interface IDXMenuManager { }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>A Graphics with cached brushes.</summary>
    public class GraphicsCache
    {
        private readonly Dictionary<Color, Brush> m_brushes = new Dictionary<Color, Brush>();
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; private set; }

        /// <summary>
        /// Brushes stay cached for the life of the cache. This stub is not IDisposable, unlike the
        /// DevExpress GraphicsCache, which frees its cached objects on Dispose.
        /// </summary>
        public Brush GetSolidBrush(Color color)
        {
            Brush brush;
            if (!m_brushes.TryGetValue(color, out brush))
                m_brushes[color] = brush = new SolidBrush(color);
            return brush;
        }
    }

    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public Graphics Graphics { get; set; }
    }

    /// <summary>Draws an object's default look.</summary>
    public abstract class ObjectPainter
    {
        public abstract void DrawObject(ObjectInfoArgs info);
    }
}

namespace DevExpress.Utils
{
    using DevExpress.Utils.Drawing;

    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public Trimming Trimming { get; set; }

        /// <summary>
        /// Trimming is ignored and text never wraps: every format gets NoWrap and
        /// EllipsisCharacter. DevExpress applies the Trimming value that is set.
        /// </summary>
        public StringFormat ToStringFormat()
        {
            var format = new StringFormat(StringFormatFlags.NoWrap);
            format.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            format.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;
            return format;
        }
    }

    /// <summary>Colours, font and text layout of a part; Changed tells the owner to repaint.</summary>
    public class AppearanceObject
    {
        private Color m_backColor = Color.Empty, m_foreColor = SystemColors.ControlText;
        private Font m_font;
        public event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get { return m_backColor; } set { m_backColor = value; Options.UseBackColor = true; onChanged(); } }
        /// <summary>
        /// Setting ForeColor or Font here leaves Options.UseForeColor and Options.UseFont
        /// unchanged, unlike DevExpress. DevExpress turns the matching Use flag on, as BackColor
        /// does in this stub.
        /// </summary>
        public Color ForeColor { get { return m_foreColor; } set { m_foreColor = value; onChanged(); } }
        public Font Font { get { return m_font ?? Control.DefaultFont; } set { m_font = value; onChanged(); } }
        public int FontHeight { get { return Font.Height; } }

        public Brush GetForeBrush(GraphicsCache cache)
        {
            return cache.GetSolidBrush(ForeColor);
        }

        private void onChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    public class ImageCollectionStreamer { }

    /// <summary>A list of images, addressed by index or key.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { if (container != null) container.Add(this); }
        public Images Images { get; } = new Images();
        /// <summary>Designer image data; the stand-in keeps images added in code only.</summary>
        public ImageCollectionStreamer ImageStream { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Images : List<Image>
    {
        private readonly Dictionary<string, int> m_keys = new Dictionary<string, int>();

        public void SetKeyName(int index, string key)
        {
            m_keys[key] = index;
        }

        public Image this[string key]
        {
            get { int i; return m_keys.TryGetValue(key, out i) && i < Count ? this[i] : null; }
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public object Object { get; private set; }
        public string Text { get; private set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position) { SelectedControl = control; ControlMousePosition = position; }
        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Shows the tooltip its handler gives for the object under the mouse of a control.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip m_toolTip = new ToolTip();
        private object m_shownObject;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { if (container != null) container.Add(this); }
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Called by the control the controller serves as the mouse moves over it.</summary>
        public void ProcessMouseMove(Control control, Point position)
        {
            var e = new ToolTipControllerGetActiveObjectInfoEventArgs(control, position);
            if (GetActiveObjectInfo != null) GetActiveObjectInfo(this, e);
            object shown = e.Info == null ? null : e.Info.Object;
            if (Equals(shown, m_shownObject))
                return;
            m_shownObject = shown;
            if (e.Info == null || string.IsNullOrEmpty(e.Info.Text))
                m_toolTip.Hide(control);
            else
                m_toolTip.Show(e.Info.Text, control, position.X + 12, position.Y + 18);
        }
    }
}
