// Stand-in for the host program's part: a document window holding the plug-in's MainControl, the
// host's menu entries for its public calls and a status bar with its status items.
// Usage: ServerDiscoveryHost.exe [document.xml]; domains for discovery by domain come from
// domains.txt beside the options file (SERVERDISCOVERY_DOMAINS overrides it), and the instances
// for discovery by WMI Connection from wmi.txt beside it (SERVERDISCOVERY_WMI overrides it).
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Quest.ServerDiscovery.Engine;
using Quest.ServerDiscovery.Engine.Configuration;
using Quest.ServerDiscovery.StandIns;
using Quest.ServerDiscovery.UI;
using Quest.Toad.Gui;

namespace Quest.ServerDiscovery.Host
{
    /// <summary>
    /// Starts a stand-alone window that hosts MainControl. It wires the host's menus, status bar,
    /// idle-time updates and close prompt around that control.
    /// </summary>
    public static class Program
    {
        private const string Title = "SQL Server Discovery";

        [STAThread]
        public static void Main(string[] args)
        {
            // A font configuration file beside the executable is used only when the environment
            // names none, so an existing FONTCONFIG_FILE is kept.
            if (Environment.GetEnvironmentVariable("FONTCONFIG_FILE") == null)
                Environment.SetEnvironmentVariable("FONTCONFIG_FILE", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts.conf"));
            Application.EnableVisualStyles();
            // This is the folder of the options file. The domain and WMI lists default to files in
            // it.
            string settings = Path.GetDirectoryName(Path.GetFullPath(DiscoveryOptions.FilePath));
            // Both browsers are set before the window runs, so discoveries started from it read
            // these lists. When the environment variables are set, they replace the default paths.
            ServerInfo.DomainBrowser = new FileDomainBrowser(Environment.GetEnvironmentVariable("SERVERDISCOVERY_DOMAINS") ?? Path.Combine(settings, "domains.txt"));
            ServerInfo.WmiBrowser = new FileWmiBrowser(Environment.GetEnvironmentVariable("SERVERDISCOVERY_WMI") ?? Path.Combine(settings, "wmi.txt"));
            // The first argument, if any, names a document to open once the form loads. Any
            // further arguments are ignored.
            Application.Run(CreateWindow(args.Length > 0 ? args[0] : null));
        }

        public static DocumentForm CreateWindow(string file)
        {
            // The title must begin with Title and one space. The idle and closing handlers cut
            // that prefix off form.Text to get the document's name, so "SQL Server Discovery
            // Discovery1" gives "Discovery1".
            var form = new DocumentForm { Text = Title + " Discovery1", Width = 1000, Height = 700 };
            var main = new MainControl { Dock = DockStyle.Fill };
            var menu = new MenuStrip();
            var fileMenu = new ToolStripMenuItem("&File");
            var discoveryMenu = new ToolStripMenuItem("&Discovery");
            // Save passes the current file name, while Save As passes null in its place.
            ToolStripMenuItem save = item(fileMenu, "&Save", () => main.Save(main.DocumentFileName));
            ToolStripMenuItem saveAs = item(fileMenu, "Save &As...", () => main.Save(null));
            // The menu items are kept in variables so the idle handler can enable and disable
            // them.
            ToolStripMenuItem print = item(fileMenu, "&Print...", main.DoPrint);
            ToolStripMenuItem preview = item(fileMenu, "Print Pre&view", main.DoPrintPreview);
            item(fileMenu, "&Open...", () =>
            {
                using (var dialog = new OpenFileDialog { Filter = "Discovery documents (*.xml)|*.xml|All files|*.*" })
                    if (dialog.ShowDialog(form) == DialogResult.OK)
                        main.Open(dialog.FileName);
            });
            item(fileMenu, "E&xit", form.Close);
            ToolStripMenuItem newDiscovery = item(discoveryMenu, "&New Discovery", main.CreateNewDocument);
            ToolStripMenuItem change = item(discoveryMenu, "&Change Discovery", main.ChangeDiscoveryDocument);
            ToolStripMenuItem rediscover = item(discoveryMenu, "&Rediscover", main.Rediscover);
            item(discoveryMenu, "Show &History", main.SetHistoryVisibility);
            menu.Items.AddRange(new ToolStripItem[] { fileMenu, discoveryMenu });

            // The dock control and the bar are added before EndInit, which builds the bar's strip
            // into the bottom dock control.
            var bars = new BarManager { Form = form };
            var statusDock = new BarDockControl { Dock = DockStyle.Bottom };
            bars.DockControls.Add(statusDock);
            var status = new Bar { BarName = "Status bar", DockStyle = BarDockStyle.Bottom };
            // Each of MainControl's five status items becomes one link on the bottom bar, in this
            // order.
            foreach (BarStaticItem statusItem in new[] { main.BarStaticItemDateDiscovery, main.BarStaticItemServerNew, main.BarStaticItemServerChanged, main.BarStaticItemServerUnchanged, main.BarStaticItemServerMissed })
                status.LinksPersistInfo.Add(new LinkPersistInfo(statusItem));
            bars.Bars.Add(status);
            bars.EndInit();

            // WinForms docks controls starting from the last one added. The menu therefore takes
            // the top edge first, the status dock takes the bottom, and main fills what is left.
            form.Controls.Add(main);
            form.Controls.Add(statusDock);
            form.Controls.Add(menu);
            form.MainMenuStrip = menu;

            // The host keeps its menu and title in step with the document while idle.
            EventHandler idle = (sender, e) =>
            {
                save.Enabled = saveAs.Enabled = main.CouldSave;
                print.Enabled = preview.Enabled = main.CanPrint;
                newDiscovery.Enabled = main.NewDiscoveryEnable;
                change.Enabled = rediscover.Enabled = main.ChangeDiscoveryEnable;
                // With no file name, the name comes from the current title minus the prefix and
                // any "*", so "SQL Server Discovery Discovery1*" keeps "Discovery1". Once there is
                // a file, its name, such as "lab.xml", replaces it.
                string name = string.IsNullOrEmpty(main.DocumentFileName) ? form.Text.TrimEnd('*').Substring(Title.Length + 1) : Path.GetFileName(main.DocumentFileName);
                string title = Title + " " + name + (main.CurrentDocumentChanged ? "*" : string.Empty);
                // The title is set only when it differs, because this handler runs on every idle
                // pass.
                if (form.Text != title) form.Text = title;
            };
            Application.Idle += idle;
            // Application.Idle is static, so the handler is removed when the window closes to stop
            // it touching the closed form's controls.
            form.FormClosed += (sender, e) => Application.Idle -= idle;
            // Closing a changed document asks to save it, as the host does for every document.
            form.FormClosing += (sender, e) =>
            {
                if (!main.CurrentDocumentChanged) return;
                DialogResult answer = MessageBox.Show(form, "Save changes to " + form.Text.Substring(Title.Length + 1).TrimEnd('*') + "?", Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Closing is canceled when the user picks Cancel, or picks Yes and Save returns
                // false. Picking No closes without saving.
                e.Cancel = answer == DialogResult.Cancel || (answer == DialogResult.Yes && !main.Save(main.DocumentFileName));
            };
            if (file != null)
                form.Load += (sender, e) => main.Open(file);
            return form;
        }

        /// <summary>
        /// Adds a menu entry that runs click and returns it, so the caller can enable or disable it
        /// later.
        /// </summary>
        private static ToolStripMenuItem item(ToolStripMenuItem menu, string text, Action click)
        {
            var menuItem = new ToolStripMenuItem(text);
            menuItem.Click += (sender, e) => click();
            menu.DropDownItems.Add(menuItem);
            return menuItem;
        }
    }
}
