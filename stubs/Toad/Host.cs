// Stand-in for the host program's dialogs, images, settings and connection API: a plain version
// that lets the plug-in run outside its host. Connections are recorded, not opened.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quest.Toad.ConnectionManager;
using Quest.Toad.Util;

namespace Quest.Toad.Util
{
    public class Settings
    {
        public List<string> RecentFiles { get; } = new List<string>();
    }

    public static class Global
    {
        public static Settings Settings { get; } = new Settings();
        /// <summary>The saved connections.</summary>
        public static ConnectionHierarchy ConnHierarchy { get; } = new ConnectionHierarchy();
    }
}

namespace Quest.Toad.Controls
{
    /// <summary>The host's shared image list, with the images its plug-ins ask for by key.</summary>
    public class GlobalComponent
    {
        private static GlobalComponent s_instance;
        public static GlobalComponent Instance { get { return s_instance ?? (s_instance = new GlobalComponent()); } }

        private GlobalComponent()
        {
            foreach (var entry in new[] { Tuple.Create("ConnectionLow", Color.SteelBlue), Tuple.Create("CreateDbObject", Color.ForestGreen), Tuple.Create("History", Color.DarkOrange), Tuple.Create("Properties", Color.SlateGray) })
            {
                var image = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(image))
                    g.FillEllipse(new SolidBrush(entry.Item2), 2, 2, 12, 12);
                ImageList.Images.Add(entry.Item1, image);
            }
        }

        public ImageList ImageList { get; } = new ImageList();
    }

    /// <summary>Overlays two images of the global list into a new one.</summary>
    public static class CompositeImageManager
    {
        public static int CompositeImageIndex(int baseIndex, int overlayIndex)
        {
            ImageList list = GlobalComponent.Instance.ImageList;
            string key = "composite:" + baseIndex + ":" + overlayIndex;
            int existing = list.Images.IndexOfKey(key);
            if (existing >= 0) return existing;
            var image = new Bitmap(list.ImageSize.Width, list.ImageSize.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.DrawImage(list.Images[baseIndex], 0, 0);
                g.DrawImage(list.Images[overlayIndex], image.Width / 2, image.Height / 2, image.Width / 2, image.Height / 2);
            }
            list.Images.Add(key, image);
            return list.Images.IndexOfKey(key);
        }
    }
}

namespace Quest.Toad.Gui
{
    /// <summary>The host's base for dialogs.</summary>
    public class BaseDialogForm : Form
    {
        protected GlobalImageListManager globalImageListManager = new GlobalImageListManager();
        protected Quest.Toad.Controls.HelpTopicProvider helpTopicProvider = new Quest.Toad.Controls.HelpTopicProvider();
        protected ToolTip toolTip = new ToolTip();

        public BaseDialogForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        // .NET closes a modal dialog after the Click handlers of the button that gave it its
        // DialogResult, so a handler can set None to keep it open; Mono closes before them. The
        // dialogs keep .NET's order: a close from a button waits until its handlers have run.
        private bool m_setting, m_resultSet;

        public new DialogResult DialogResult
        {
            get { return base.DialogResult; }
            set { m_resultSet = m_setting = true; try { base.DialogResult = value; } finally { m_setting = false; } }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            var button = (ActiveControl as Button) ?? (AcceptButton as Button);
            DialogResult result = base.DialogResult;
            if (!m_setting && Modal && button != null && result != DialogResult.None && button.DialogResult == result && Type.GetType("Mono.Runtime") != null)
            {
                e.Cancel = true;
                m_resultSet = false;
                EventHandler afterHandlers = null;
                afterHandlers = (s, a) => { button.Click -= afterHandlers; if (!m_resultSet) DialogResult = result; };
                button.Click += afterHandlers;
                return;
            }
            base.OnFormClosing(e);
        }
    }

    public class GlobalImageListManager
    {
        public void SetGlobalImages(object component, ImageList images) { }
    }

    /// <summary>The host's document window; its title names the document.</summary>
    public class DocumentForm : Form
    {
        public string DocumentTitle() { return Text; }
    }
}

namespace Quest.Toad.Gui.Confirmations
{
    public enum ConfirmationButtons { OK, YesNo, YesNoCancel, OKCancel }

    /// <summary>The host's message boxes; a bypassed confirmation answers with the user's saved choice.</summary>
    public static class ConfirmationForm
    {
        /// <summary>Saved answers of confirmations the user chose not to see again.</summary>
        public static readonly Dictionary<Enum, DialogResult> Bypassed = new Dictionary<Enum, DialogResult>();

        private static MessageBoxButtons buttons(ConfirmationButtons b)
        {
            return b == ConfirmationButtons.YesNo ? MessageBoxButtons.YesNo : b == ConfirmationButtons.YesNoCancel ? MessageBoxButtons.YesNoCancel : b == ConfirmationButtons.OKCancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
        }

        public static DialogResult Show(string message) { return MessageBox.Show(message); }

        public static DialogResult Show(string caption, string message) { return MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning); }

        public static DialogResult Show(ConfirmationButtons confirmationButtons, Icon icon, string caption, string message)
        {
            return MessageBox.Show(message, caption, buttons(confirmationButtons), icon == SystemIcons.Question ? MessageBoxIcon.Question : MessageBoxIcon.Information);
        }

        public static DialogResult Show(Enum bypass, ConfirmationButtons confirmationButtons, string caption, string message)
        {
            DialogResult saved;
            if (Bypassed.TryGetValue(bypass, out saved)) return saved;
            return MessageBox.Show(message, caption, buttons(confirmationButtons), MessageBoxIcon.Question);
        }
    }
}

namespace Quest.Toad.Db
{
    public class Provider
    {
        private Provider(string type) { DisplayName = type == "SqlServer" ? "SQL Server" : type; }
        public string DisplayName { get; private set; }
        public static Provider Instance(string providerType) { return new Provider(providerType); }
    }
}

namespace Quest.Toad.ConnectionManager
{
    public enum ConnectionFormStyle { Full, OneTab }

    /// <summary>What a connection needs: server, authentication and where it is listed.</summary>
    public class ConnectMediator
    {
        public ConnectMediator(string providerType) { ProviderType = providerType; }
        public string ProviderType { get; private set; }
        public string HostName { get; set; }
        public bool WindowsAuthentication { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool SavePassword { get; set; }
        public string GroupPath { get; set; }

        public bool SameServer(ConnectMediator other)
        {
            return string.Equals(HostName, other.HostName, StringComparison.OrdinalIgnoreCase) && WindowsAuthentication == other.WindowsAuthentication
                && string.Equals(UserName ?? string.Empty, other.UserName ?? string.Empty, StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return HostName + (WindowsAuthentication ? " (Windows authentication)" : string.IsNullOrEmpty(UserName) ? string.Empty : " (" + UserName + ")");
        }
    }

    /// <summary>A list of connections: the host's saved ones (Global.ConnHierarchy) or its open ones.</summary>
    public class ConnectionHierarchy
    {
        public static readonly ConnectionHierarchy Open = new ConnectionHierarchy();
        public List<ConnectMediator> Connections { get; } = new List<ConnectMediator>();

        public ConnectMediator Find(ConnectMediator item, bool includeSaved)
        {
            return Connections.Find(c => c.SameServer(item));
        }

        public static ConnectMediator FindFirstConnection(ConnectMediator item)
        {
            return Open.Find(item, false);
        }
    }

    /// <summary>Opens a connection in the host: here it is recorded as open and the user is told.</summary>
    public static class ConnectionFacade
    {
        public static event Action<ConnectMediator> ConnectionOpened;

        public static ConnectMediator GetConnection(ConnectMediator item, bool open)
        {
            ConnectionHierarchy.Open.Connections.Add(item);
            if (ConnectionOpened != null) ConnectionOpened(item);
            else MessageBox.Show("Opening connection to " + item, "Connect");
            return item;
        }
    }

    /// <summary>The host's connection properties dialog; OK saves the connection and opens it.</summary>
    public static class ConnectionPropertiesForm
    {
        public static DialogResult ShowDialog(ConnectMediator item, ConnectionFormStyle style)
        {
            using (var form = new Form { Text = "New Connection", Size = new Size(360, 220), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                var text = new Label { Location = new Point(12, 12), Size = new Size(330, 110), Text = string.Format("Provider: {0}\nServer: {1}\nAuthentication: {2}\nUser: {3}\nSave password: {4}\nGroup: {5}",
                    item.ProviderType, item.HostName, item.WindowsAuthentication ? "Windows" : "SQL Server", item.UserName, item.SavePassword, item.GroupPath) };
                var ok = new Button { Text = "Connect", DialogResult = DialogResult.OK, Location = new Point(170, 140) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(255, 140) };
                form.Controls.AddRange(new Control[] { text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Global.ConnHierarchy.Connections.Add(item);
                    ConnectionFacade.GetConnection(item, true);
                }
                return result;
            }
        }
    }
}

namespace Quest.Toad.Plugin
{
    public static class Plugin
    {
        public static object CreateConnectionMediator(string providerType) { return new ConnectMediator(providerType); }
    }
}
