// Stand-in for DevExpress editors, built on System.Windows.Forms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx, Numeric, DateTime, Simple, Regular }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Combo, Ellipsis, Close, OK, Plus, Minus }
    public enum CheckStyles { Standard, Radio }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; private set; }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
    }

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    /// <summary>An item of a CheckedListBoxControl: a value, its text and its check state.</summary>
    public class CheckedListBoxItem
    {
        private string m_description;
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public object Value { get; set; }
        public CheckState CheckState { get; set; }
        internal Control Owner { get; set; }
        public string Description { get { return m_description ?? (Value == null ? string.Empty : Value.ToString()); } set { m_description = value; if (Owner != null) Owner.Invalidate(); } }
        public override string ToString() { return Description; }
    }

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; private set; }
        public CheckState State { get; private set; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ItemCheckingEventArgs : CancelEventArgs
    {
        public ItemCheckingEventArgs(int index, CheckState newValue) { Index = index; NewValue = newValue; }
        public int Index { get; private set; }
        public CheckState NewValue { get; private set; }
    }

    public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings; an editor control keeps one as Properties.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private BorderStyles m_borderStyle;
        internal Control Owner;
        public RepositoryItem() { Appearance.Changed += (s, e) => applyAppearance(); }
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get { return Owner is TextBoxBase ? ((TextBoxBase)Owner).ReadOnly : m_readOnly; } set { m_readOnly = value; if (Owner is TextBoxBase) ((TextBoxBase)Owner).ReadOnly = value; } }
        private bool m_readOnly;
        public bool AllowFocused { get { return Owner == null || Owner.TabStop; } set { if (Owner != null) Owner.TabStop = value; } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// This stub only stores the mask and no editor applies it. DevExpress editors restrict and
        /// format input by the mask.
        /// </summary>
        public MaskProperties Mask { get; } = new MaskProperties();
        public BorderStyles BorderStyle
        {
            get { return m_borderStyle; }
            set
            {
                m_borderStyle = value;
                if (Owner is TextBox) ((TextBox)Owner).BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
        /// <summary>
        /// BeginInit does nothing in this stub. DevExpress holds back updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { applyAppearance(); }

        /// <summary>
        /// This stub applies only BackColor and centred horizontal alignment. DevExpress also
        /// applies the appearance's fore colour, font and other alignments.
        /// </summary>
        private void applyAppearance()
        {
            if (Owner == null) return;
            if (Appearance.Options.UseBackColor && Appearance.BackColor != Color.Empty && !(Owner is TextBoxBase && Appearance.BackColor == Color.Transparent))
                Owner.BackColor = Appearance.BackColor;
            if (Owner is TextBox && Appearance.TextOptions.HAlignment == HorzAlignment.Center)
                ((TextBox)Owner).TextAlign = HorizontalAlignment.Center;
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        /// <summary>
        /// This stub reads and writes the value on the owner control, so the item needs an owner
        /// editor for this to work; DevExpress keeps MaxLength on the repository item itself, as
        /// for items held in a grid's RepositoryItems.
        /// </summary>
        public int MaxLength { get { return ((TextBox)Owner).MaxLength; } set { ((TextBox)Owner).MaxLength = value; } }
        public string NullValuePrompt { get; set; }
        /// <summary>
        /// This stub ignores this setting: TextEdit draws the prompt whenever its text is empty and
        /// it lacks focus. In DevExpress, an empty string shows the prompt only when this is true.
        /// </summary>
        public bool NullValuePromptShowForEmptyValue { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private CheckStyles m_checkStyle;
        public string Caption { get { return Owner == null ? m_caption : Owner.Text; } set { m_caption = value; if (Owner != null) Owner.Text = value; } }
        private string m_caption;
        public bool AutoWidth { get { return Owner != null && ((CheckBox)Owner).AutoSize; } set { if (Owner != null) ((CheckBox)Owner).AutoSize = value; } }
        public CheckStyles CheckStyle { get { return m_checkStyle; } set { m_checkStyle = value; if (Owner != null) ((CheckBox)Owner).Appearance = System.Windows.Forms.Appearance.Normal; } }
        /// <summary>Radio check edits with the same index on one parent uncheck each other.</summary>
        public int RadioGroupIndex { get; set; } = -1;
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
        /// <summary>
        /// As with MaxLength, this stub keeps the limit on the owner NumericUpDown, so it needs an
        /// owner. In DevExpress, MinValue and MaxValue both 0 mean no limit, whereas here they form
        /// a range of zero.
        /// </summary>
        public decimal MaxValue { get { return ((NumericUpDown)Owner).Maximum; } set { ((NumericUpDown)Owner).Maximum = value; } }
        public decimal MinValue { get { return ((NumericUpDown)Owner).Minimum; } set { ((NumericUpDown)Owner).Minimum = value; } }
        public bool IsFloatValue { get { return ((NumericUpDown)Owner).DecimalPlaces > 0; } set { ((NumericUpDown)Owner).DecimalPlaces = value ? 2 : 0; } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get { return ((ProgressBar)Owner).Minimum; } set { ((ProgressBar)Owner).Minimum = value; } }
        public int Maximum { get { return ((ProgressBar)Owner).Maximum; } set { ((ProgressBar)Owner).Maximum = Math.Max(value, 1); } }
    }

    public class RepositoryItemImageComboBox : RepositoryItem
    {
        public List<ImageComboBoxItem> Items { get; } = new List<ImageComboBoxItem>();
        public ImageCollection SmallImages { get; set; }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();

        /// <summary>The item whose value equals the given one, or null.</summary>
        public ImageComboBoxItem FindItem(object value)
        {
            foreach (ImageComboBoxItem item in Items)
                if (Equals(item.Value, value) || (value != null && item.Value != null && value.GetType() != item.Value.GetType() && Equals(Convert.ToString(item.Value), Convert.ToString(value))))
                    return item;
            return null;
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>A user control whose Appearance.BackColor colours it.</summary>
    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor && Appearance.BackColor != Color.Empty) BackColor = Appearance.BackColor; };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles m_borderStyle;
        public PanelControl()
        {
            Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor && Appearance.BackColor != Color.Empty) BackColor = Appearance.BackColor; };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle
        {
            get { return m_borderStyle; }
            set { m_borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A label; LineVisible draws a horizontal line after the text.</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode m_autoSizeMode;
        private bool m_lineVisible;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor && Appearance.BackColor != Color.Empty) BackColor = Appearance.BackColor; Invalidate(); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool LineVisible { get { return m_lineVisible; } set { m_lineVisible = value; Invalidate(); } }

        /// <summary>A label without text that shows its line is only that line.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return m_lineVisible && string.IsNullOrEmpty(Text) ? new Size(base.GetPreferredSize(proposedSize).Width, 2) : base.GetPreferredSize(proposedSize);
        }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return m_autoSizeMode; }
            set { m_autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextOptions options = Appearance.TextOptions;
            if (m_autoSizeMode == LabelAutoSizeMode.Vertical || options.HAlignment != HorzAlignment.Default || options.VAlignment != VertAlignment.Default)
            {
                using (var format = options.ToStringFormat())
                using (var brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                {
                    if (m_autoSizeMode == LabelAutoSizeMode.Vertical) format.FormatFlags = 0;
                    if (options.VAlignment == VertAlignment.Default) format.LineAlignment = StringAlignment.Near;
                    e.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
                }
            }
            else
                base.OnPaint(e);
            if (m_lineVisible)
            {
                int x = string.IsNullOrEmpty(Text) ? 0 : (int)e.Graphics.MeasureString(Text, Font).Width + 4;
                int y = Height / 2;
                e.Graphics.DrawLine(SystemPens.ControlDark, x, y, Width, y);
                e.Graphics.DrawLine(SystemPens.ControlLightLight, x, y + 1, Width, y + 1);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (m_autoSizeMode == LabelAutoSizeMode.Vertical && Width > 0)
                using (Graphics g = CreateGraphics())
                    Height = (int)Math.Ceiling(g.MeasureString(Text, Font, Width).Height) + 2;
        }
    }

    /// <summary>A text box whose value is EditValue; the prompt shows while it is empty.</summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = CreateProperties();
            Properties.Owner = this;
        }
        protected virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }
        public RepositoryItemTextEdit Properties { get; private set; }
        public IDXMenuManager MenuManager { get; set; }
        public object EditValue { get { return Text; } set { Text = value == null ? string.Empty : value.ToString(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Mono's text box can put the caret past the end of centred text, where Backspace throws.
            if (SelectionStart + SelectionLength > TextLength)
                Select(Math.Min(SelectionStart, TextLength), Math.Max(0, TextLength - SelectionStart));
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int WM_PAINT = 0xF;
            if (m.Msg == WM_PAINT && Text.Length == 0 && !Focused && !string.IsNullOrEmpty(Properties.NullValuePrompt))
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, Properties.NullValuePrompt, Font, new Point(1, 1), SystemColors.GrayText);
        }
    }

    /// <summary>A numeric editor; Value and EditValue are decimals.</summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Maximum = 100;
            Properties = new RepositoryItemSpinEdit { Owner = this };
        }
        public RepositoryItemSpinEdit Properties { get; private set; }
        public object EditValue { get { return Value; } set { Value = Math.Min(Maximum, Math.Max(Minimum, Convert.ToDecimal(value))); } }
    }

    /// <summary>A check box (or, with CheckStyles.Radio, a radio button of its RadioGroupIndex).</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit { Owner = this };
            AutoSize = false;
        }
        public RepositoryItemCheckEdit Properties { get; private set; }
        public object EditValue { get { return Checked; } set { Checked = Convert.ToBoolean(value); } }

        protected override void OnClick(EventArgs e)
        {
            if (Properties.CheckStyle == CheckStyles.Radio)
            {
                // A radio is checked by a click and never unchecked by one.
                AutoCheck = false;
                Checked = true;
                base.OnClick(e);
                AutoCheck = true;
                return;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Properties.CheckStyle == CheckStyles.Radio && Parent != null)
                foreach (Control c in Parent.Controls)
                {
                    CheckEdit other = c as CheckEdit;
                    if (other != null && other != this && other.Properties.CheckStyle == CheckStyles.Radio && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                        other.Checked = false;
                }
            base.OnCheckedChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Properties.CheckStyle != CheckStyles.Radio)
            {
                base.OnPaint(e);
                return;
            }
            e.Graphics.Clear(Parent != null ? Parent.BackColor : BackColor);
            RadioButtonRenderer.DrawRadioButton(e.Graphics, new Point(0, (Height - 13) / 2), Checked
                ? (Enabled ? System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal : System.Windows.Forms.VisualStyles.RadioButtonState.CheckedDisabled)
                : (Enabled ? System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal : System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedDisabled));
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(17, (Height - Font.Height) / 2), Enabled ? ForeColor : SystemColors.GrayText);
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor && Appearance.BackColor != Color.Empty) BackColor = Appearance.BackColor; };
        }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowFocus { get { return TabStop; } set { TabStop = value; SetStyle(ControlStyles.Selectable, value); } }
        public BorderStyles ButtonStyle { get; set; }
    }

    /// <summary>A link; clicking it raises OpenLink.</summary>
    public class HyperLinkEdit : LinkLabel
    {
        public HyperLinkEdit()
        {
            Properties = new RepositoryItem { Owner = this };
            AutoSize = true;
            // This stub only raises OpenLink and never reads Handled. DevExpress goes on to open
            // the link itself unless a handler sets Handled.
            LinkClicked += (s, e) => { if (OpenLink != null) OpenLink(this, new OpenLinkEventArgs(EditValue)); };
        }
        public RepositoryItem Properties { get; private set; }
        public object EditValue { get { return Text; } set { Text = value == null ? string.Empty : value.ToString(); } }
        public event OpenLinkEventHandler OpenLink;
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new RepositoryItemProgressBar { Owner = this }; }
        public RepositoryItemProgressBar Properties { get; private set; }
        public int Position { get { return Value; } set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
    }

    /// <summary>Shows the image that is its EditValue.</summary>
    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            Properties = new RepositoryItem { Owner = this };
            SizeMode = PictureBoxSizeMode.CenterImage;
        }
        public RepositoryItem Properties { get; private set; }
        public IDXMenuManager MenuManager { get; set; }
        public object EditValue { get { return Image; } set { Image = value as Image; } }
    }

    /// <summary>A list box whose items carry an image index into ImageList.</summary>
    public class ImageListBoxControl : ListBox, ISupportInitialize
    {
        public ImageListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            Items = new ImageListBoxItemCollection(this);
        }
        public new ImageListBoxItemCollection Items { get; private set; }
        public new ImageCollection ImageList { get; set; }
        internal ObjectCollection BaseItems { get { return base.Items; } }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= base.Items.Count) return;
            var item = (ImageListBoxItem)base.Items[e.Index];
            int x = e.Bounds.X + 2;
            if (ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
            {
                Image image = ImageList.Images[item.ImageIndex];
                e.Graphics.DrawImage(image, x, e.Bounds.Y + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height);
                x += image.Width + 4;
            }
            TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), Enabled ? e.ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter);
        }
    }

    public class ImageListBoxItem
    {
        public ImageListBoxItem(object value, int imageIndex) { Value = value; ImageIndex = imageIndex; }
        public object Value { get; private set; }
        public int ImageIndex { get; private set; }
        public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
    }

    public class ImageListBoxItemCollection
    {
        private readonly ImageListBoxControl m_owner;
        internal ImageListBoxItemCollection(ImageListBoxControl owner) { m_owner = owner; }
        public int Count { get { return m_owner.BaseItems.Count; } }
        public void Clear() { m_owner.BaseItems.Clear(); }
        public void Add(object value, int imageIndex) { m_owner.BaseItems.Add(new ImageListBoxItem(value, imageIndex)); }
        public ImageListBoxItem this[int index] { get { return (ImageListBoxItem)m_owner.BaseItems[index]; } }
    }

    /// <summary>A list of CheckedListBoxItems; ToggleItem changes a check unless ItemChecking cancels it.</summary>
    public class CheckedListBoxControl : ListBox, ISupportInitialize
    {
        private BorderStyles m_borderStyle;
        public void BeginInit() { }
        public void EndInit() { }

        public CheckedListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            Items = new CheckedListBoxItemCollection(this);
        }

        public new CheckedListBoxItemCollection Items { get; private set; }
        internal ObjectCollection BaseItems { get { return base.Items; } }
        public new object SelectedValue { get { return SelectedIndex < 0 ? null : Items[SelectedIndex].Value; } }
        public new BorderStyles BorderStyle
        {
            get { return m_borderStyle; }
            set { m_borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
        public event ItemCheckingEventHandler ItemChecking;

        /// <summary>
        /// This stub has no mouse handling, so a click never calls this. In DevExpress, clicking an
        /// item's check box toggles it.
        /// </summary>
        public void ToggleItem(int index)
        {
            CheckedListBoxItem item = Items[index];
            CheckState state = item.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            var checking = new ItemCheckingEventArgs(index, state);
            if (ItemChecking != null) ItemChecking(this, checking);
            if (checking.Cancel) return;
            item.CheckState = state;
            if (ItemCheck != null) ItemCheck(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(index, state));
            Invalidate(GetItemRectangle(index));
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= base.Items.Count) return;
            CheckedListBoxItem item = Items[e.Index];
            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.X + 1, e.Bounds.Y + (e.Bounds.Height - 13) / 2),
                item.CheckState == CheckState.Checked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            TextRenderer.DrawText(e.Graphics, item.Description, e.Font, new Rectangle(e.Bounds.X + 18, e.Bounds.Y, e.Bounds.Width - 18, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter);
        }
    }

    public class CheckedListBoxItemCollection : IEnumerable
    {
        private readonly CheckedListBoxControl m_owner;
        internal CheckedListBoxItemCollection(CheckedListBoxControl owner) { m_owner = owner; }
        public int Count { get { return m_owner.BaseItems.Count; } }
        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)m_owner.BaseItems[index]; } }
        public void Clear() { m_owner.BaseItems.Clear(); }
        /// <summary>Adds an item; the first item of an empty list gets the focus, as in a DevExpress list.</summary>
        public int Add(object value, bool isChecked)
        {
            int index = m_owner.BaseItems.Add(new CheckedListBoxItem(value, isChecked) { Owner = m_owner });
            if (index == 0) m_owner.SelectedIndex = 0;
            return index;
        }
        public void RemoveAt(int index) { m_owner.BaseItems.RemoveAt(index); }
        public void Insert(int index, CheckedListBoxItem item) { item.Owner = m_owner; m_owner.BaseItems.Insert(index, item); }
        public IEnumerator GetEnumerator() { return m_owner.BaseItems.GetEnumerator(); }
    }
}
