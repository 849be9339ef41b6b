namespace Quest.ServerDiscovery.Engine
{
    /// <summary>The engine's user-visible strings, from Resources.resx.</summary>
    public static class Resources
    {
        private static System.Resources.ResourceManager s_manager;

        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (s_manager == null)
                    s_manager = new System.Resources.ResourceManager("Quest.ServerDiscovery.Engine.Resources", typeof(Resources).Assembly);
                return s_manager;
            }
        }

        public static string Warning { get { return ResourceManager.GetString("Warning"); } }
        public static string InvalidIPAddress { get { return ResourceManager.GetString("InvalidIPAddress"); } }
        public static string finished { get { return ResourceManager.GetString("finished"); } }
        public static string cancelling { get { return ResourceManager.GetString("cancelling"); } }
        public static string canceled { get { return ResourceManager.GetString("canceled"); } }
        public static string finalizing { get { return ResourceManager.GetString("finalizing"); } }
        public static string New { get { return ResourceManager.GetString("New"); } }
        public static string Changed { get { return ResourceManager.GetString("Changed"); } }
        public static string Missing { get { return ResourceManager.GetString("Missing"); } }
        public static string Unchanged { get { return ResourceManager.GetString("Unchanged"); } }
        public static string NewServers { get { return ResourceManager.GetString("NewServers"); } }
        public static string ChangedServers { get { return ResourceManager.GetString("ChangedServers"); } }
        public static string MissedServers { get { return ResourceManager.GetString("MissedServers"); } }
        public static string UnchangedServers { get { return ResourceManager.GetString("UnchangedServers"); } }
        public static string SaveChangesTo { get { return ResourceManager.GetString("SaveChangesTo"); } }
        public static string ModifiedFile { get { return ResourceManager.GetString("ModifiedFile"); } }
        public static string PasswordIsVulnerable { get { return ResourceManager.GetString("PasswordIsVulnerable"); } }
        public static string CredsWasSaved { get { return ResourceManager.GetString("CredsWasSaved"); } }
        public static string found { get { return ResourceManager.GetString("found"); } }
        public static string SettingsDiffer { get { return ResourceManager.GetString("SettingsDiffer"); } }
        public static string SelectIpError { get { return ResourceManager.GetString("SelectIpError"); } }
        public static string SelectDomainError { get { return ResourceManager.GetString("SelectDomainError"); } }
        public static string NoDiscoveryMethodSelected { get { return ResourceManager.GetString("NoDiscoveryMethodSelected"); } }
        public static string SaveSSDiscoveryDocument { get { return ResourceManager.GetString("SaveSSDiscoveryDocument"); } }
        public static string FilterSSDiscoveryDocumentFiles { get { return ResourceManager.GetString("FilterSSDiscoveryDocumentFiles"); } }
        public static string RediscoveryInProgress { get { return ResourceManager.GetString("RediscoveryInProgress"); } }
        public static string NoDiscovery { get { return ResourceManager.GetString("NoDiscovery"); } }
        public static string NoAdditionalLogins { get { return ResourceManager.GetString("NoAdditionalLogins"); } }
        public static string NewDiscovery { get { return ResourceManager.GetString("NewDiscovery"); } }
        public static string ChangeDiscovery { get { return ResourceManager.GetString("ChangeDiscovery"); } }
        public static string ExportXMLmask { get { return ResourceManager.GetString("ExportXMLmask"); } }
        public static string ExportXLSmask { get { return ResourceManager.GetString("ExportXLSmask"); } }
        public static string ExportXLSXmask { get { return ResourceManager.GetString("ExportXLSXmask"); } }
        public static string ExportTXTmask { get { return ResourceManager.GetString("ExportTXTmask"); } }
        public static string ExportPDFmask { get { return ResourceManager.GetString("ExportPDFmask"); } }
        public static string ExportHTMLmask { get { return ResourceManager.GetString("ExportHTMLmask"); } }
        public static string Export { get { return ResourceManager.GetString("Export"); } }
        public static string DoYouWantToOpenThisFile { get { return ResourceManager.GetString("DoYouWantToOpenThisFile"); } }
        public static string EditComment { get { return ResourceManager.GetString("EditComment"); } }
        public static string DiscoveredAt { get { return ResourceManager.GetString("DiscoveredAt"); } }
        public static string ConnectionAlreadyOpen { get { return ResourceManager.GetString("ConnectionAlreadyOpen"); } }
        public static string BaselineSet { get { return ResourceManager.GetString("BaselineSet"); } }
        public static string BaselineSetHint { get { return ResourceManager.GetString("BaselineSetHint"); } }
        public static string BaselineClear { get { return ResourceManager.GetString("BaselineClear"); } }
        public static string BaselineClearHint { get { return ResourceManager.GetString("BaselineClearHint"); } }
        public static string BaselineItem { get { return ResourceManager.GetString("BaselineItem"); } }
        public static string AddressOrRange { get { return ResourceManager.GetString("AddressOrRange"); } }
        public static string DomainName { get { return ResourceManager.GetString("DomainName"); } }
        public static string DiscoveryOptions { get { return ResourceManager.GetString("DiscoveryOptions"); } }
        public static string VulnerabilityCheck { get { return ResourceManager.GetString("VulnerabilityCheck"); } }
        public static string VulnerabilityCheckResult { get { return ResourceManager.GetString("VulnerabilityCheckResult"); } }
        public static string EmptyLoginName { get { return ResourceManager.GetString("EmptyLoginName"); } }
        public static string Status { get { return ResourceManager.GetString("Status"); } }
    }
}
