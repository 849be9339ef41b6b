// Stand-in for the host program's controls API (Quest.Toad.Controls): a plain version that lets
// the plug-in run outside its host.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Toad.Controls
{
    /// <summary>Keeps the help file and topic of each control.</summary>
    public class HelpTopicProvider : Component
    {
        private readonly Dictionary<Control, string> m_files = new Dictionary<Control, string>();
        private readonly Dictionary<Control, string> m_topics = new Dictionary<Control, string>();
        public void SetHelpFile(Control control, string file) { m_files[control] = file; }
        public void SetHelpTopic(Control control, string topic) { m_topics[control] = topic; }
        public string GetHelpTopic(Control control) { string t; return m_topics.TryGetValue(control, out t) ? t : null; }
    }

    /// <summary>The host's base for plug-in controls.</summary>
    public class BaseUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        protected HelpTopicProvider helpTopicProvider = new HelpTopicProvider();
    }

    /// <summary>A spin editor for whole numbers.</summary>
    public class ToadSpinEdit : DevExpress.XtraEditors.SpinEdit
    {
        public ToadSpinEdit() { Maximum = decimal.MaxValue; }
    }

    /// <summary>
    /// Shows a control over the top of a parent, with a caption: the host slides it in. Closing
    /// can be refused by a Closing handler.
    /// </summary>
    public class Slider
    {
        private readonly Control m_parent;
        private readonly Panel m_panel = new Panel { BorderStyle = BorderStyle.FixedSingle, BackColor = SystemColors.Control };
        private readonly Label m_caption = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Control.DefaultFont, FontStyle.Bold), BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };

        private readonly Size m_clientSize;

        public class CloseEventArgs : CancelEventArgs { }

        public Slider(Control parent, Control clientControl)
        {
            m_parent = parent;
            ClientControl = clientControl;
            m_clientSize = clientControl.Size;
            clientControl.Dock = DockStyle.Fill;
            m_panel.Controls.Add(clientControl);
            m_panel.Controls.Add(m_caption);
        }

        public Control ClientControl { get; private set; }
        public string Text { get { return m_caption.Text; } set { m_caption.Text = value; } }
        public bool IsOpen { get { return m_panel.Parent != null; } }
        public event EventHandler Opened;
        public event EventHandler<CloseEventArgs> Closing;
        public event EventHandler Closed;

        /// <summary>Shows the client control centred at the top of the parent, at its own size.</summary>
        public void Open()
        {
            Size size = m_clientSize;
            m_panel.Size = new Size(Math.Min(size.Width + 2, m_parent.ClientSize.Width), Math.Min(size.Height + m_caption.Height + 2, Math.Max(m_parent.ClientSize.Height, 100)));
            m_panel.Location = new Point(Math.Max(0, (m_parent.ClientSize.Width - m_panel.Width) / 2), 0);
            m_panel.Anchor = AnchorStyles.Top;
            m_parent.Controls.Add(m_panel);
            m_panel.BringToFront();
            if (Opened != null) Opened(this, EventArgs.Empty);
        }

        public void Show() { Open(); }

        /// <summary>Closes unless a Closing handler cancels.</summary>
        public void Close()
        {
            var e = new CloseEventArgs();
            if (Closing != null) Closing(this, e);
            if (e.Cancel) return;
            m_parent.Controls.Remove(m_panel);
            if (Closed != null) Closed(this, EventArgs.Empty);
        }
    }
}

namespace Quest.Toad.Controls.Wizard
{
    public enum WizardPageStyle { Standard, Welcome, Finish, Custom }

    public class PageEventArgs : EventArgs
    {
        public PageEventArgs(WizardPage page) { Page = page; }
        /// <summary>The page to go to; a handler may set it back to stay.</summary>
        public WizardPage Page { get; set; }
    }

    public delegate void PageEventHandler(object sender, PageEventArgs e);

    /// <summary>A page of a Wizard, with its title, description and an optional "do not show" box.</summary>
    public class WizardPage : Panel
    {
        private readonly CheckBox m_hide = new CheckBox { Text = "Do not show this page again", AutoSize = true, Visible = false };

        public WizardPage()
        {
            m_hide.CheckedChanged += (s, e) => { if (PageHideCheckedChanged != null) PageHideCheckedChanged(this, new PageEventArgs(this)); };
            Controls.Add(m_hide);
        }

        public string PageTitle { get; set; }
        public string Description { get; set; }
        public WizardPageStyle PageStyle { get; set; }
        public string NextButtonText { get; set; }
        public bool UseNextButtonText { get; set; }
        public bool PageHideCheckBoxVisible { get { return m_hide.Visible; } set { m_hide.Visible = value; } }
        public bool PageHideChecked { get { return m_hide.Checked; } set { m_hide.Checked = value; } }

        public event EventHandler ShowFromNext;
        public event EventHandler ShowFromBack;
        public event PageEventHandler CloseFromNext;
        public event PageEventHandler CloseFromBack;
        public event PageEventHandler PageHideCheckedChanged;
        public event EventHandler Load;

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            m_hide.Location = new Point(12, Height - m_hide.Height - 8);
        }

        internal void RaiseShowFromNext() { if (ShowFromNext != null) ShowFromNext(this, EventArgs.Empty); }
        internal void RaiseShowFromBack() { if (ShowFromBack != null) ShowFromBack(this, EventArgs.Empty); }
        internal void RaiseLoad() { if (Load != null) Load(this, EventArgs.Empty); }

        internal WizardPage RaiseCloseFromNext(WizardPage next)
        {
            var e = new PageEventArgs(next);
            if (CloseFromNext != null) CloseFromNext(this, e);
            return e.Page;
        }

        internal WizardPage RaiseCloseFromBack(WizardPage previous)
        {
            var e = new PageEventArgs(previous);
            if (CloseFromBack != null) CloseFromBack(this, e);
            return e.Page;
        }
    }

    public class WizardPageCollection : List<WizardPage>
    {
        public void AddRange(WizardPage[] pages) { base.AddRange(pages); }
    }

    /// <summary>
    /// Steps through its pages with Back, Next (Finish on the last page) and Cancel. A page's
    /// CloseFromNext handler can keep the wizard on the page by setting the target back to it.
    /// </summary>
    public class Wizard : Panel
    {
        // The header lies over the top 60 pixels of each page, which its pages leave free.
        private readonly Panel m_header = new Panel { Height = 60, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, BackColor = SystemColors.Window };
        private readonly Label m_title = new Label { Location = new Point(12, 8), AutoSize = true, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        private readonly Label m_description = new Label { Location = new Point(24, 30), AutoSize = true };
        private readonly Panel m_buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
        private readonly Button m_back = new Button { Text = "< &Back", Size = new Size(75, 23) };
        private readonly Button m_next = new Button { Text = "&Next >", Size = new Size(75, 23) };
        private readonly Button m_cancel = new Button { Text = "Cancel", Size = new Size(75, 23) };
        private readonly HashSet<WizardPage> m_loaded = new HashSet<WizardPage>();
        private WizardPage m_page;

        public Wizard()
        {
            m_header.Controls.Add(m_title);
            m_header.Controls.Add(m_description);
            m_buttons.Controls.AddRange(new Control[] { m_back, m_next, m_cancel });
            m_buttons.Layout += (s, e) =>
            {
                m_cancel.Location = new Point(m_buttons.Width - 85, 8);
                m_next.Location = new Point(m_cancel.Left - 85, 8);
                m_back.Location = new Point(m_next.Left - 80, 8);
            };
            m_back.Click += (s, e) => Back();
            m_next.Click += (s, e) => Next();
            m_cancel.Click += (s, e) => Cancel();
        }

        public WizardPageCollection Pages { get; } = new WizardPageCollection();
        public bool LaunchedOnSeparateForm { get; set; }
        public int StartPageIndex { get; set; }
        public WizardPage Page { get { return m_page; } }
        public bool NextEnabled { get { return m_next.Enabled; } set { m_next.Enabled = value; } }
        public bool BackEnabled { get { return m_back.Enabled; } set { m_back.Enabled = value; } }
        public bool CancelEnabled { get { return m_cancel.Enabled; } set { m_cancel.Enabled = value; } }
        public event CancelEventHandler CloseFromCancel;
        public event EventHandler CloseFromFinish;

        public void FocusNextButton() { m_next.Focus(); }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!Controls.Contains(m_header))
            {
                Controls.Add(m_buttons);
                Controls.Add(m_header);
                m_header.Width = Width;
            }
            if (m_page == null && Pages.Count > 0)
                show(Pages[Math.Min(StartPageIndex, Pages.Count - 1)], true);
        }

        private void show(WizardPage page, bool fromNext)
        {
            foreach (WizardPage p in Pages) p.Visible = p == page;
            m_page = page;
            page.BringToFront();
            m_header.BringToFront();
            m_title.Text = page.PageTitle;
            m_description.Text = page.Description;
            int index = Pages.IndexOf(page);
            m_back.Enabled = index > 0;
            m_next.Enabled = true;
            m_cancel.Enabled = true;
            m_next.Text = index == Pages.Count - 1 ? "&Finish" : page.UseNextButtonText ? page.NextButtonText : "&Next >";
            if (fromNext) page.RaiseShowFromNext(); else page.RaiseShowFromBack();
            if (m_loaded.Add(page)) page.RaiseLoad();
        }

        /// <summary>Goes to the next page, or finishes on the last one.</summary>
        public void Next()
        {
            if (m_page == null) return;
            int index = Pages.IndexOf(m_page);
            WizardPage next = index + 1 < Pages.Count ? Pages[index + 1] : null;
            WizardPage target = m_page.RaiseCloseFromNext(next);
            if (target == m_page) return;
            if (target == null)
            {
                if (CloseFromFinish != null) CloseFromFinish(this, EventArgs.Empty);
                return;
            }
            show(target, true);
        }

        public void Back()
        {
            int index = Pages.IndexOf(m_page);
            if (index <= 0) return;
            WizardPage target = m_page.RaiseCloseFromBack(Pages[index - 1]);
            if (target != m_page) show(target, false);
        }

        public void Cancel()
        {
            if (CloseFromCancel != null) CloseFromCancel(this, new CancelEventArgs());
        }
    }
}
