using System;
using System.Collections.Generic;
using System.Net;

namespace Quest.ServerDiscovery.Engine
{
    public enum ServerStatusEnum
    {
        New,
        Changed,
        Missing,
        Unchanged
    }

    /// <summary>What the server reports of itself: version, service pack level and edition.</summary>
    public class GeneralInformation
    {
        public Version ProductVersion { get; set; } = new Version(0, 0);
        public string ProductServicePack { get; set; } = string.Empty;
        public string ProductEdition { get; set; } = string.Empty;
    }

    /// <summary>One SQL Server instance found by a discovery, as the grid shows it.</summary>
    public class SqlServerInfo
    {
        public string FullName { get; set; } = string.Empty;
        public IPAddress IPAddress { get; set; }
        public string Domain { get; set; } = string.Empty;
        public GeneralInformation GeneralInformation { get; set; } = new GeneralInformation();
        public int Port { get; set; }
        public string WindowsName { get; set; } = string.Empty;
        public string ComputerDescription { get; set; } = string.Empty;
        public string LiteSpeed { get; set; } = string.Empty;
        public string Method { get; set; } = string.Empty;
        public ServerStatusEnum Status { get; set; }
        public string DbaLogin { get; set; }
        public string DbaPassword { get; set; }
        public bool DbaWinAuth { get; set; }
        public bool VulnerabilityPassword { get; set; }

        /// <summary>The release name of ProductVersion's major (and, for 10.50, minor) number.</summary>
        public string VersionName
        {
            get
            {
                Version v = GeneralInformation.ProductVersion;
                switch (v.Major)
                {
                    case 0: return string.Empty;
                    case 8: return "2000";
                    case 9: return "2005";
                    case 10: return v.Minor >= 50 ? "2008 R2" : "2008";
                    case 11: return "2012";
                    case 12: return "2014";
                    case 13: return "2016";
                    case 14: return "2017";
                    case 15: return "2019";
                    case 16: return "2022";
                    case 17: return "2025";
                    default: return v.Major.ToString();
                }
            }
        }

        /// <summary>Adds a discovery method to Method once.</summary>
        internal void AddMethod(string method)
        {
            if (Array.IndexOf(Method.Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries), method) < 0)
                Method = Method.Length == 0 ? method : Method + ", " + method;
        }

        /// <summary>True when what the server reports differs from the other run's record.</summary>
        internal bool DiffersFrom(SqlServerInfo other)
        {
            return !Equals(IPAddress, other.IPAddress) || Port != other.Port
                || GeneralInformation.ProductVersion != other.GeneralInformation.ProductVersion
                || GeneralInformation.ProductServicePack != other.GeneralInformation.ProductServicePack
                || GeneralInformation.ProductEdition != other.GeneralInformation.ProductEdition
                || WindowsName != other.WindowsName || LiteSpeed != other.LiteSpeed;
        }

        internal SqlServerInfo Copy()
        {
            SqlServerInfo copy = (SqlServerInfo)MemberwiseClone();
            copy.GeneralInformation = new GeneralInformation
            {
                ProductVersion = GeneralInformation.ProductVersion,
                ProductServicePack = GeneralInformation.ProductServicePack,
                ProductEdition = GeneralInformation.ProductEdition
            };
            return copy;
        }

        public override string ToString()
        {
            return FullName;
        }
    }

    public class SqlServerInfoCollection : List<SqlServerInfo>
    {
        public SqlServerInfo Find(string fullName)
        {
            return Find(s => string.Equals(s.FullName, fullName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
