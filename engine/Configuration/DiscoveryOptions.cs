using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using Quest.ServerDiscovery.Engine.Configuration.Logins;

namespace Quest.ServerDiscovery.Engine.Configuration
{
    /// <summary>
    /// The user's discovery defaults and view choices, kept in an XML file in the user's
    /// application data folder. Saved passwords are encrypted for the current user.
    /// </summary>
    public class DiscoveryOptions
    {
        private static DiscoveryOptions s_instance;

        /// <summary>The settings file; SERVERDISCOVERY_OPTIONS overrides the default place.</summary>
        public static string FilePath = Environment.GetEnvironmentVariable("SERVERDISCOVERY_OPTIONS")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Quest", "ServerDiscovery", "DiscoveryOptions.xml");

        public bool ShowWelcomeWizardPage { get; set; } = true;
        public bool ShowFinishWizardPage { get; set; } = true;
        public bool ShowGroupPanel { get; set; }
        public bool ShowHistoryPane { get; set; } = true;
        public bool ShowHistoryLegend { get; set; } = true;
        public bool FitColumnsToScreen { get; set; } = true;
        public List<DomainSupportName> UserAddedDomains { get; set; } = new List<DomainSupportName>();

        /// <summary>Seconds.</summary>
        public int DomainSearchTimeout { get; set; } = 30;
        public bool EnablePing { get; set; }
        /// <summary>Milliseconds.</summary>
        public int PingTimeout { get; set; } = 500;
        /// <summary>Milliseconds allowed for one TCP connect or browser answer.</summary>
        public int ConnectTimeout { get; set; } = 1000;
        /// <summary>The UDP port the SQL Server Browser answers on.</summary>
        public int BrowserPort { get; set; } = Probe.BrowserPort;
        public bool AutoTrySQLLogins { get; set; }
        public bool UseCurrentLoginForWinAuth { get; set; } = true;
        public bool UseWindowsLoginsList { get; set; }
        public List<Login> WindowsLogins { get; set; } = new List<Login>();
        public bool UseCurrentLoginForSQLAuth { get; set; } = true;
        public bool UseSQLLoginsList { get; set; }
        public List<Login> SQLLogins { get; set; } = new List<Login>();

        public static DiscoveryOptions Instance
        {
            get
            {
                if (s_instance == null)
                    s_instance = load();
                return s_instance;
            }
        }

        private static DiscoveryOptions load()
        {
            try
            {
                if (File.Exists(FilePath))
                    using (var stream = File.OpenRead(FilePath))
                    {
                        var options = (DiscoveryOptions)new XmlSerializer(typeof(DiscoveryOptions)).Deserialize(stream);
                        foreach (Login login in options.allLogins())
                            login.Password = Unprotect(login.Password);
                        return options;
                    }
            }
            catch (InvalidOperationException)
            {
                // An unreadable file gives the defaults; the next save replaces it.
            }
            return new DiscoveryOptions();
        }

        public static void SaveDiscoveryOptions()
        {
            DiscoveryOptions options = Instance;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            var plain = new List<string>();
            foreach (Login login in options.allLogins())
            {
                plain.Add(login.Password);
                login.Password = Protect(login.Password);
            }
            try
            {
                using (var stream = File.Create(FilePath))
                    new XmlSerializer(typeof(DiscoveryOptions)).Serialize(stream, options);
            }
            finally
            {
                int i = 0;
                foreach (Login login in options.allLogins())
                    login.Password = plain[i++];
            }
        }

        private IEnumerable<Login> allLogins()
        {
            foreach (Login login in WindowsLogins) yield return login;
            foreach (Login login in SQLLogins) yield return login;
        }

        internal static string Protect(string password)
        {
            if (string.IsNullOrEmpty(password))
                return password;
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
        }

        internal static string Unprotect(string stored)
        {
            if (string.IsNullOrEmpty(stored))
                return stored;
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser));
        }
    }
}
