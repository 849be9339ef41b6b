/*
 * Builds a landscape DevExpress report from a discovery and a list of servers. A header band holds
 * the title and the discovery time, and a detail band holds one table. The table's first row
 * carries fifteen column titles. Each server then adds one row of fifteen text cells in the same
 * order, with missing values printed as empty text.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using Quest.ServerDiscovery.Engine;

namespace Quest.ServerDiscovery.UI
{
    /// <summary>
    /// The server list as a report: the discovery's date, then one row per server with the grid's
    /// columns, as text.
    /// </summary>
    public class PrintReport : XtraReport
    {
        public PrintReport(Discovery discovery, IList<SqlServerInfo> rows)
        {
            DisplayName = "SQL Server Discovery";
            // Fifteen columns: the page lies on its side.
            Landscape = true;
            var header = new ReportHeaderBand();
            header.Controls.Add(new XRLabel { Text = DisplayName, Bold = true });
            header.Controls.Add(new XRLabel { Text = string.Format(Resources.DiscoveredAt, discovery.DiscoveryHeader.DiscoveryDateTime) });

            var table = new XRTable();
            // row() makes one cell per text, so these titles and each server row below must keep
            // the same count and order for the columns to line up.
            table.Rows.Add(row(Resources.Status, Resources.CredsWasSaved, Resources.PasswordIsVulnerable, "Name", "IP Address", "Domain", "Version", "Build",
                "SP", "Edition", "Port", "OS", "Description", "LiteSpeed", "Discovery"));
            foreach (SqlServerInfo server in rows)
                table.Rows.Add(row(statusText(server.Status),
                    string.IsNullOrEmpty(server.DbaLogin) && !server.DbaWinAuth ? string.Empty : Resources.CredsWasSaved,
                    server.VulnerabilityPassword ? Resources.PasswordIsVulnerable : string.Empty,
                    server.FullName, server.IPAddress == null ? string.Empty : server.IPAddress.ToString(), server.Domain, server.VersionName,
                    server.GeneralInformation.ProductVersion.Major != 0 ? server.GeneralInformation.ProductVersion.ToString() : string.Empty,
                    server.GeneralInformation.ProductServicePack, server.GeneralInformation.ProductEdition,
                    server.Port != 0 ? server.Port.ToString() : string.Empty, server.WindowsName, server.ComputerDescription, server.LiteSpeed, server.Method));
            var detail = new DetailBand();
            detail.Controls.Add(table);
            Bands.Add(header);
            Bands.Add(detail);
        }

        private static string statusText(ServerStatusEnum status)
        {
            switch (status)
            {
                case ServerStatusEnum.New: return Resources.New;
                case ServerStatusEnum.Changed: return Resources.Changed;
                case ServerStatusEnum.Missing: return Resources.Missing;
                // Any status other than New, Changed and Missing prints as Unchanged.
                default: return Resources.Unchanged;
            }
        }

        private static XRTableRow row(params string[] texts)
        {
            var row = new XRTableRow();
            foreach (string text in texts)
                row.Cells.Add(new XRTableCell { Text = text });
            return row;
        }
    }
}
